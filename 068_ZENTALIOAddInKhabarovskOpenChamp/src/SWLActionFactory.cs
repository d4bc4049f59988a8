using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// Открытый чемпионат Хабаровского края 2012.
  /// Фабрика операций для участника соревнования по приему раций.
  /// </summary>
  public class SWLActionFactory : DefaultSWLActionFactory
  {
    #region IActionFactory Members
    /// <summary>
    /// Получает тип <see cref="SWLReferee"/>.
    /// </summary>
    protected override Type GetRefereeType()
    { return typeof(SWLReferee); }
    /// <summary>
    /// Получает тип <see cref="ZENTALIO.Core.Action.CabrilloUHFParser"/>.
    /// </summary>
    protected override Type GetParserType()
    { return typeof(ZENTALIO.Core.Action.CabrilloUHFParser); }
    /// <summary>
    /// Подготавливает <paramref name="total"/>.
    /// </summary>
    /// <param name="total">Итоги.</param>
    public override void PrepareTotal(IActionBoxTotal total)
    {
      // The mults are added to the points.
      total.Kind = TotalKindEnum.Adding;
    }
    #endregion
  }
}
