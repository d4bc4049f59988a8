/*
 * Scores each QSO by the distance between the two stations' coordinates from Positions, once the
 * base class's round, band and duplicate checks have passed. BeforeFight caches the log owner's
 * position, so Evaluate depends on BeforeFight having run for the same box first. Points are the
 * rounded distance, doubled on 430 MHz, and a call-and-band pair accepted by DiscoverMult adds a
 * multiplier of 20.
 */
using System;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;
using CallBandRSEntry = ZENTALIO.Core.Action.Utils.CallBandRoundSingularityEntry;
using QTHLocator = ZENTALIO.Core.Refbook.QTHLocator;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
  /// <summary>
  /// Открытый чемпионат Хабаровского края, 2012.
  /// Судья.
  /// </summary>
  public class Referee : DefaultReferee
  {
    /******************************/
    QTHLocator.Coordinates fighter_position = QTHLocator.Coordinates.Empty;
    /******************************/
    #region DefaultReferee Members
    /******************************/
    /// <summary>
    /// Перед боем.
    /// </summary>
    /// <param name="actionBox">Контейнер.</param>
    public override void BeforeFight(IActionBox actionBox)
    {
      base.BeforeFight(actionBox);
      // An unknown callsign yields Coordinates.Empty here, which makes every QSO of this
      // participant stop at the position check in Evaluate.
      this.fighter_position = Positions.GetCoordinates(actionBox.Callsign);
    }
    /******************************/
    /// <summary>
    /// Оценивает связь теоретически возможной дистанцией между QTH-локаторами.
    /// </summary>
    /// <param name="fighter">Боец.</param>
    /// <param name="partner">Партнёр.</param>
    public override void Evaluate(IQSO fighter, IQSO partner)
    {
      // Номер раунда
      int round_number = this.GetRoundNumber(fighter);

      // Проверяем раунд
      if (this.DiscoverRoundViolation(fighter, round_number)) return;

      // Проверяем диапазон
      if (this.DiscoverBandViolation(fighter)) return;

      // Проверяем дубликат ===>>>
      CallBandRSEntry se = new CallBandRSEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round_number);
      // Each check returns at its first violation, leaving Score and Mult untouched by this
      // method.
      if (DiscoverDuplicate(fighter, se)) return;

      // The owner's position is tested before the partner's, so when both are unknown only the
      // owner's callsign is reported.
      if (this.fighter_position.IsEmpty)
      {
        fighter.Diagnosis.Add(ActionDiagnose.Create(
          string.Format("Coordinates unknown for callsign '{0}'", fighter.Owner.Callsign)));
        return;
      }

      QTHLocator.Coordinates qso_position = Positions.GetCoordinates(fighter.Fields.RcvdCall);
      if (qso_position.IsEmpty)
      {
        fighter.Diagnosis.Add(ActionDiagnose.Create(
          string.Format("Coordinates unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
        return;
      }

      double TDD = QTHLocator.Utils.Distance(fighter_position, qso_position);
      // The diagnosis shows the raw distance to one decimal, while scoring uses whole kilometres
      // with a minimum of 1, e.g. 152.64 km is shown as 152.6km and scores 153.
      int rds = Math.Max(1, (int)Math.Round(TDD, 0));
      fighter.Diagnosis.Add(ActionDiagnose.Create(
        string.Format("~distance: {0:F1}km", TDD)));

      // Any FreqKHz other than 144000 or 430000 keeps points at 0; on 430000, 153 km gives 306
      // points.
      int points = 0;
      int mul = 0;
      // Начисляем очки и множители
      switch (fighter.Fields.Band.FreqKHz)
      {
        case 144000: points = rds; break;
        case 430000: points = rds*2; break;
      }
      // Добавляем множитель в счет:
      // Проверяем согласно диапазонам
      NameBandMultEntry mult_entry = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
      if (DiscoverMult(mult_entry))
      {
        // The multiplier is a flat 20 rather than a count; it is stored in Mult and not multiplied
        // into the points.
        mul = 20;
        fighter.Diagnosis.Add(ActionDiagnose.Create(
          string.Format("Call '{0}' band {1} (+20)", mult_entry.Name, mult_entry.Band.CaptionMHz)));
      }
      fighter.ActionArgs.Score = points;
      fighter.ActionArgs.Mult = mul;
    }
    #endregion
  }
}
