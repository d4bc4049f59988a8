using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// Открытый чемпионат Хабаровского края 2012.
  /// Судья для участника соревнования по приему раций.
  /// </summary>
  internal class SWLReferee : DefaultSWLReferee
  {
    #region DefaultSWLReferee Members
    /// <summary>
    /// Оценивает перехват.
    /// </summary>
    /// <param name="observer">Перехват (SWL).</param>
    /// <param name="review">Связь с отчётом.</param>
    public override void Evaluate(IQSO observer, IQSO review)
    {
      // Count
      int the_score;
      // Listeners get no multiplier, so the total equals the score.
      int the_mult = 0;

      // Двойной перехват или одинарный слух
      if (this.IsDoubleCatch(observer, review))
      {
        // Double catch scores 2, otherwise 1; the 430 MHz band then doubles either value, giving
        // at most 4.
        the_score = 2;
        observer.Diagnosis.Add(ActionDiagnose.Create("Double (+2)"));
      }
      else
      {
        the_score = 1;
        observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
      }

      // Бонус за диапазон
      Band band = Bands.GetBand(observer.Fields.FreqKHz);
      // A frequency outside any known band returns null and gets no doubling.
      if (band != null && band.FreqKHz == 430000)
      {
        the_score *= 2;
        observer.Diagnosis.Add(ActionDiagnose.Create(
            string.Format("Band {0} (*2)", band.CaptionMHz)));
      }

      // Устанавливаем результат ===>>>
      observer.ActionArgs.Score = the_score;
      observer.ActionArgs.Mult = the_mult;
      observer.ActionArgs.Total = the_score + the_mult;
    }
    #endregion
  }
}
