using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    /// <summary>
    /// }\~english PartisanRadio 1.1 Action Factory }\~russian Фабрика действий для "ПАРТИЗАНСКИЕ РАДИОРАССКАЗЫ"
    /// </summary>
    public class ActionFactory : DefaultActionFactory
    {
        /// <summary>
        /// Возвращает тип судьи
        /// </summary>
        protected override Type GetRefereeType() { return typeof(Referee); }

        /// <summary>
        /// Создает менеджер наборов
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }

        /// <summary>
        /// Возвращает тип объекта пользовательских условий
        /// </summary>
        protected override Type GetCustomGroupConditionType()
        {
            // Results are grouped by this condition, which puts members in one region into a
            // separate standing.
            return typeof(CustomGroupCondition);
        }
    }
}
