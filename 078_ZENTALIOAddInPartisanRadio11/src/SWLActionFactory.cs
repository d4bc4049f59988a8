using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    /// <summary>
    /// }\~english SWL PartisanRadio 1.1 Action Factory  }\~russian Фабрика действий для "ОН ПАРТИЗАНСКИЕ РАДИОРАССКАЗЫ"
    /// </summary>
	public class SWLActionFactory : DefaultSWLActionFactory
	{
        /// <summary>
        /// }\~english Return the type of referee  }\~russian Возвращает тип судьи
        /// </summary>
		protected override Type GetRefereeType() { return typeof(SWLReferee); }

        /// <summary>
        /// }\~english Prepare total group manager  }\~russian Создает менеджер наборов
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = TotalKindEnum.Adding;
        }

	}
}
