using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
    /// <summary>
    /// Открытый чемпионат Хабаровского края, 2012.
    /// Фабрика операций.
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        #region IActionFactory Members
        /// <summary>
        /// Получает тип <see cref="ActionEngine"/>.
        /// </summary>
        protected override Type GetActionEngineType()
        { return typeof(ActionEngine); }
        /// <summary>
        /// Получает тип применяемого парсера <see cref="ZENTALIO.Core.Action.CabrilloUHFParser"/>.
        /// </summary>
        protected override Type GetParserType()
        { return typeof(ZENTALIO.Core.Action.CabrilloUHFParser); }
        /// <summary>
        /// Получает тип <see cref="Referee"/>.
        /// </summary>
        protected override Type GetRefereeType()
        { return typeof(Referee); }
        /// <summary>
        /// Подготавливает <paramref name="total"/>.
        /// </summary>
        /// <param name="total">Итоги.</param>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
        #endregion
        /******************************/
        #region Custom Reports
        /// <summary>
        /// Создает и возвращает контейнер с описанием добавочных отчётов.
        /// </summary>
        public override ICustomReportItems GetCustomReports()
        {
            // Контейнер
            CustomReportItems items = new CustomReportItems();

            // Таблица дистанций ==>
            items.Add(CustomReportItem.Create("Таблица расстояний", "555545ad-5f09-4f2c-8909-2e5284589153"));

            // The identifier string here must match the one in GetCustomReportType exactly, or the
            // report is listed but cannot be created.
            return items;
        }
        /// <summary>
        /// Возвращает тип объекта, используемого для формирования
        /// отчёта по его идентификатору.
        /// </summary>
        /// <param name="identity">Идентификатор.</param>
        protected override Type GetCustomReportType(string identity)
        {
            // Проверяем идентификатор
            if (!string.IsNullOrEmpty(identity))
            {
                // Таблица дистанций
                if (identity.Equals("555545ad-5f09-4f2c-8909-2e5284589153")) return typeof(CrossDistanceReport);
            }
            // Любой другой
            return base.GetCustomReportType(identity);
        }
        #endregion
    }
}
