using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RUChampExt
{
    /// <summary>
    /// Фабрика задач Cabrillo расширения для всероссийского  конкурса RU UHF/SHF-Relay
    /// </summary>
    public class ActionFactory : DefaultActionFactory 
    {
        /// <summary>
        /// Получить тип класса судебного заседания
        /// </summary>
        /// <returns>тип класса судебного заседания</returns>
        protected override Type GetRefereeType()
        {
            // The base factory builds its referee from this type, so the scoring rules below
            // replace the default ones.
            return typeof(Referee);
        }

        /// <summary>
        /// Подготовить парсер перед анализом
        /// </summary>
        /// <param name="parser">парсер</param>
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }

        /// <summary>
        /// Подготовить итоговый бокс
        /// </summary>
        /// <param name="total">итоговый бокс</param>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The points are multiplied by the mults.
            total.Kind = TotalKindEnum.Multiplication;
        }
    }
}
