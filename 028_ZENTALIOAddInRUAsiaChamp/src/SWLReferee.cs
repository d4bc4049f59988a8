using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RUAsiaChamp
{
  public class SWLReferee : DefaultSWLReferee
  {
    private Coordinate swl_coord = new Coordinate();

    /// <summary>
    /// Обработчик перед проведением соревнований. Подготовка данных
    /// </summary>
    /// <param name="actionBox"></param>
    public override void BeforeFight(IActionBox actionBox)
    {
      base.BeforeFight(actionBox);
      // A listener's own position comes from the LOCATION header, not from any QSO.
      var location = actionBox.Header.GetField(CabrilloTag.LOCATION);
      if (!String.IsNullOrEmpty(location))
      {
        // Координаты наблюдателя 
        this.swl_coord.Parse(location);
      }
    }


    /// <summary>
    /// Анализ QSO
    /// </summary>
    /// <param name="observer">оппонет qso</param>
    /// <param name="review"></param>
    public override void Evaluate(IQSO observer, IQSO review)
    {
      // Если не удался поиск соответствующего раунда, то выводим ошибку
      // Дальнейший разбор бессмысленен.
      var round = GetRoundNumber(observer);
      if (DiscoverRoundViolation(observer, round))
        return;

      // Если не удался поиск соответствующего бенда, то выводим ошибку
      if (DiscoverBandViolation(observer))
        return;

      // Если отсутствуют собственные координаты,
      // то выводим сообщение об ошибке и прекращаем анализ.
      if (swl_coord.IsEmpty)
      {
        // An empty value means the tag was missing; otherwise it was present but unparsable.
        if (String.IsNullOrEmpty(swl_coord.Value))
        {
          observer.Diagnosis.Add(
                ActionDiagnose.Create("Unknown SWL coordinates. Set 'LOCATION:' tag value.'"));
        }
        else
        {
          observer.Diagnosis.Add(
              ActionDiagnose.Create(String.Format("Invalid SWL coordinates '{0}'", swl_coord.Value)));
        }
        observer.ActionArgs.Approved = false;
        return;
      }

      // For listeners the sent call is the key, so each heard station counts once per band, mode
      // and round.
      var entry =
              new CallBandModeRoundSingularityEntry(observer.Fields.SentCall, observer.Fields.Band,
                                                      observer.Fields.Mode, round);
      if (DiscoverDuplicate(observer, entry))
        return;

      int qso_mult = 0;

      // Обработка множителя
      var change_coord = new Coordinate(observer.Fields.SentExch);
      if (!change_coord.IsEmpty)
      {
        qso_mult = this.swl_coord.GetPoints(change_coord);
      }
      else
      {
        observer.Diagnosis.Add(
              ActionDiagnose.Create(String.Format("Invalid coordinates '{0}'", change_coord.Value)));
      }

      // A listener's score is the distance alone; no mode points apply and a bad exchange gives 0.
      observer.ActionArgs.Score = (decimal)qso_mult;
    }

  }
}
