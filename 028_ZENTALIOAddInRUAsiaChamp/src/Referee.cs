using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RUAsiaChamp
{
  /// <summary>
  /// Судья для оценки QSO участника
  /// </summary>
  internal class Referee : DefaultReferee
  {
    /// <summary>
    /// Максимальное количество смены бенда за период (10 смен в час)  
    /// </summary>
    private static readonly int MAX_BAND_CHANGE_PER_HOUR = 10;
    /// <summary>
    /// Filled per QSO in BeforeProcessingFighter; Evaluate rejects contacts once Count exceeds
    /// MAX_BAND_CHANGE_PER_HOUR.
    /// </summary>
    private ChangeBandPerHourCounter bandChanges;

    /// <summary>
    /// Координаты участника
    /// </summary>
    private Coordinate fighter_coord = new Coordinate();


    #region Points Formula

    private static readonly int POINTS_CW = 10;         // CW QSO очки
    private static readonly int POINTS_SSB = 5;         // SSB QSO очки

    #endregion

    /// <summary>
    /// Обработчик перед проведением соревнований. Подготовка данных
    /// </summary>
    /// <param name="actionBox"></param>
    public override void BeforeFight(IActionBox actionBox)
    {
      base.BeforeFight(actionBox);

      this.bandChanges = new ChangeBandPerHourCounter();
      // The participant's own coordinates come from the sent exchange of the first QSO only; later
      // QSOs never change them.
      var qso = ActionBox.GetFirstQSO(actionBox);
      if (qso != null) {
        // If the log has no QSO, fighter_coord stays empty and every contact is rejected as having
        // invalid coordinates.
        this.fighter_coord.Parse(qso.Fields.SentExch);
      }
    }


    /// <summary>
    /// Обработчик перед анализом qso-Box
    /// </summary>
    /// <param name="fighter">qso-Box</param>
    public override void BeforeProcessingFighter(IQSO fighter)
    {
      // Runs before Evaluate for each QSO, so the band-change count includes the current contact.
      this.bandChanges.Update(fighter);
    }


    /// <summary>
    /// Анализ QSO
    /// </summary>
    /// <param name="fighter">оппонет qso</param>
    /// <param name="partner">партнер qso</param>
    public override void Evaluate(IQSO fighter, IQSO partner)
    {
      // Если не удался поиск соответствующего раунда, то выводим ошибку
      // Дальнейший разбор бессмысленен.
      var round = GetRoundNumber(fighter);
      if (DiscoverRoundViolation(fighter, round))
        return;

      // Если не удался поиск соответствующего бенда, то выводим ошибку
      if (DiscoverBandViolation(fighter))
        return;

      // Without own coordinates no multiplier can be computed, so the contact is not approved at
      // all.
      if (fighter_coord.IsEmpty)
      {
        fighter.Diagnosis.Add(
              ActionDiagnose.Create(String.Format("Invalid coordinates '{0}'", fighter_coord.Value)));
        fighter.ActionArgs.Approved = false;
        return;
      }

      // The received call is the key, so the same station may be worked again on another band,
      // mode or round.
      var entry =
              new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band,
                                                      fighter.Fields.Mode, round);
      if (DiscoverDuplicate(fighter, entry))
        return;

      // Если количество смен бенда в час превышает установленную границу,
      // то выводим ошибку анализа и не засчитываем QSO
      if (this.bandChanges.Count > MAX_BAND_CHANGE_PER_HOUR)
      {
        fighter.Diagnosis.Add(
              ActionDiagnose.Create(String.Format("ChangeBand limit [{0}] exceeded ({1})", MAX_BAND_CHANGE_PER_HOUR, this.bandChanges.Count)));
        fighter.ActionArgs.Approved = false;
        return;
      }

      int score = 0, qso_mult = 0;
      // Any mode other than CW, including empty or digital, scores as SSB.
      if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase)) {
        score = POINTS_CW; // CW очки
      }
      else {
        // SSB очки
        score = POINTS_SSB;
      }

      // Обработка множителя
      var rcvd_coord = new Coordinate(fighter.Fields.RcvdExch);
      // A bad received exchange keeps the points but leaves the multiplier at 0 and the QSO
      // approved.
      if (!rcvd_coord.IsEmpty) {
        qso_mult = fighter_coord.GetPoints(rcvd_coord);
      }
      else {
        fighter.Diagnosis.Add(
              ActionDiagnose.Create(String.Format("Invalid coordinates '{0}'", rcvd_coord.Value)));
      }

      // Заносим очки и множители
      fighter.ActionArgs.Score = score;
      fighter.ActionArgs.Mult = qso_mult;
    }
  }
}
