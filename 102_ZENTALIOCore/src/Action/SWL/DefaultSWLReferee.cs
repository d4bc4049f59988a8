using System;
using System.IO;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.SWL
{
	/// <summary>
	/// Описывает поведение стандартного судьи для SWL-станции
	/// </summary>
	public class DefaultSWLReferee : CustomReferee, ISWLReferee
	{
		/// <summary>
		/// Возвращает флаг того, что станция принята без ошибок
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		public virtual bool IsSentCatch(IQSO observer, IQSO review)
		{
			// The sent call and the sent exchange must both match the reference, ignoring case.
			// Band, mode and time are not checked here.
			bool isValid = observer.Fields.SentCall.Equals(review.Fields.SentCall, StringComparison.OrdinalIgnoreCase) &&
			               observer.Fields.SentExchange.Equals(review.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
			return isValid;
		}

		/// <summary>
		/// Возвращает флаг того, что станция принята без ошибок
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		public virtual bool IsRcvdCatch(IQSO observer, IQSO review)
		{
			// The received call is matched against the call the reference station sent, so the
			// observer must have heard that station itself. Band, mode and time must match too.
			bool isValid = observer.Fields.RcvdCall.Equals(review.Fields.SentCall, StringComparison.OrdinalIgnoreCase) &&
			               VerifyFreq(observer, review) &&
			               VerifyMode(observer, review) &&
			               VerifyTime(observer, review);
			// An empty received exchange is not compared, so an entry with only the call can still
			// pass. The exchange is also skipped once an earlier check has failed.
			if (isValid && HasRcvdExch(observer))
			{
				isValid &= observer.Fields.RcvdExchange.Equals(review.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
			}
			return isValid;
		}

		/// <summary>
		/// Возвращает объект, описывающий расхождения с эталонной QSO
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		public virtual IQSODifference GetDifference(IQSO observer, IQSO review)
		{
			// Each failed check adds its own flag, so a result with no flags means every applied
			// check passed.
			IQSODifference result = new QSODifference();
			if (!VerifyFreq(observer, review)) result.SetFlag(QSODifferenceFlag.Freq);
			if (!VerifyMode(observer, review)) result.SetFlag(QSODifferenceFlag.Mode);
			if (!VerifyTime(observer, review)) result.SetFlag(QSODifferenceFlag.Time);
			if (!VerifyRcvdCall(observer, review)) result.SetFlag(QSODifferenceFlag.Callsign);
			// An exchange mismatch is flagged only when the observer logged a received exchange,
			// the same rule as in IsRcvdCatch.
			if (HasRcvdExch(observer) && !VerifyRcvdExch(observer, review)) result.SetFlag(QSODifferenceFlag.Exch);
			return result;
		}

		/// <summary>
		/// Возвращает флаг того, что получен RST
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <returns></returns>
		protected virtual bool HasRcvdExch(IQSO observer)
		{
			// Null and empty both count as no exchange.
			return !string.IsNullOrEmpty(observer.Fields.RcvdExchange);
		}

		/// <summary>
		/// Возвращает флаг совпадения частоты приема со значением в эталоне
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifyFreq(IQSO observer, IQSO review)
		{
			// Compares bands, not raw frequencies; Bands.IsEqualBand decides what counts as equal.
			return Bands.IsEqualBand(observer.Fields.Band, review.Fields.Band);
		}

		/// <summary>
		/// Возвращает флаг совпадения модуляции со значением в эталоне
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifyMode(IQSO observer, IQSO review)
		{
			// The observer's Mode must not be null. The comparison is ordinal and ignores case.
			return observer.Fields.Mode.Equals(review.Fields.Mode, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Возвращает флаг совпадения времени проведения QSO со значением в эталоне
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifyTime(IQSO observer, IQSO review)
		{
			// The tolerance applies both ways and is inclusive. With a limit of 5, entries 5
			// minutes apart pass and entries 5.5 minutes apart fail.
			return Math.Abs((observer.Fields.DateTime - review.Fields.DateTime).TotalMinutes) <= Get_MAX_TIME_DIFFERENCE_MINUTES();
		}

		/// <summary>
		/// Возвращает флаг совпадения отправленного RST/QTH со значением в эталоне
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifySentExch(IQSO observer, IQSO review)
		{
			return observer.Fields.SentExchange.Equals(review.Fields.SentExchange, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Возвращает флаг совпадения полученного RST/QTH со значением в эталоне
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifyRcvdExch(IQSO observer, IQSO review)
		{
			return observer.Fields.RcvdExchange.Equals(review.Fields.RcvdExchange, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Возвращает флаг совпадения отправленного позывного со значением в эталоне 
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifySentCall(IQSO observer, IQSO review)
		{
			return observer.Fields.SentCall.Equals(review.Fields.SentCall, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Возвращает флаг совпадения полученного позывного со значением в эталоне 
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual bool VerifyRcvdCall(IQSO observer, IQSO review)
		{
			return observer.Fields.RcvdCall.Equals(review.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Возвращает текст для указанного проишествия отсутствия оценочного эталона
		/// </summary>
		/// <param name="kind">Код проишествия</param>
		/// <param name="observer">Станция для проверки</param>
		/// <returns></returns>
		public virtual string GetDiagnoseText(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind kind, IQSO observer)
		{
			// Only a bad sent call and a missing response have their own text. Every other kind,
			// SWLBadRcvdCall included, returns the enum member name.
			switch (kind)
			{
				case ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.SWLBadSentCall:
					return GetDiagnoseText_BadSentCall(observer);
				case ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.SWLNoResponse:
					return GetDiagnoseText_NoResponse(observer);
				case ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.SWLBadRcvdCall:
				default:
					return kind.ToString();
			}
		}

		/// <summary>
		/// Возвращает текст для указанного проишествия отсутствия оценочного эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_BadSentCall(IQSO observer)
		{
			return string.Format("BadCall '{0}'", observer.Fields.SentCall);
		}

		/// <summary>
		/// Возвращает текст диагностики для случая наличия эталона
		/// </summary>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		public virtual string GetDiagnoseText_Response(IQSO review)
		{
			// Points to the matched reference entry by its owner's callsign and entry index, e.g.
			// "[<callsign> QSO:12]".
			return
				string.Format("[{0} QSO:{1}]",
				              review.Owner.Callsign,
				              review.Index);
		}

		/// <summary>
		/// Возвращает текст диагностики для случая отсутствия эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_NoResponse(IQSO observer)
		{
			return "No response";
		}

		/// <summary>
		/// Возвращает текст диагностики для отсутствия файла координации
		/// </summary>
		/// <param name="observer"></param>
		/// <param name="mf">Ссылка на отсутствующие файл координации</param>
		/// <returns></returns>
		public virtual string GetDiagnoseText_ApproveMissing(IQSO observer, IMissingFile mf)
		{
			// Takes the observer's sent call field, followed by mf.Count in parentheses.
			return
				string.Format("Missing log [{0}({1})]",
				              observer.GetField(CabrilloTag.QSO_FIELD_SENT_CALL),
				              mf.Count);
		}

		/// <summary>
		/// Возвращает флаг того, что произошел дабл
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected bool IsDoubleCatch(IQSO observer, IQSO review)
		{
			// With a reference, the received exchange must equal the reference's received
			// exchange. Without one, any non-empty received exchange counts as a double.
			if (review != null)
			{
				return VerifyRcvdExch(observer, review);
			}
			else
			{
				return !string.IsNullOrEmpty(observer.Fields.RcvdExchange);
			}
		}

		/// <summary>
		/// Выполняет проверку для определнной станции с возможным учетом эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Эталонная станция</param>
		public virtual void Diagnose(IQSO observer, IQSO review)
		{
			// review must not be null, because every check reads its fields. Each failed check
			// appends its own entry in this fixed order, so one observer can collect several.
			if (!VerifyFreq(observer, review)) observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.FreqDiff, GetDiagnoseText_Freq(observer, review)));
			if (!VerifyMode(observer, review)) observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.ModeDiff, GetDiagnoseText_Mode(observer, review)));
			if (!VerifyTime(observer, review)) observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.TimeDiff, GetDiagnoseText_Time(observer, review)));
			if (!VerifySentCall(observer, review))
			{
				observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.SWLBadSentCall,
				                                                                   GetDiagnoseText_SentCall(observer, review)));
			}
			// Sent and received exchange mismatches share the ReceiveError kind; only the SentExch
			// or RcvdExch prefix of the text tells them apart.
			if (!VerifySentExch(observer, review)) observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.ReceiveError, GetDiagnoseText_SentExch(observer, review)));
			if (!VerifyRcvdCall(observer, review))
			{
				observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.SWLBadRcvdCall,
				                                                                   GetDiagnoseText_RcvdCall(observer, review)));
			}
			// This check has no HasRcvdExch guard, so an empty received exchange is reported
			// whenever the reference has one.
			if (!VerifyRcvdExch(observer, review)) observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind.ReceiveError, GetDiagnoseText_RcvdExch(observer, review)));
		}

		/// <summary>
		/// Отмечает в объекте SWLMistakes наличие ошибок для указанной станции с возможным учетом эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Эталонная станция</param>
		/// <param name="mistakes">Экземпляр для отметки ошибок</param>
		public virtual void SetMistakes(IQSO observer, IQSO review, SWLMistakes mistakes)
		{
			// review must not be null. Each kind is set on its own, so one entry can carry several
			// mistakes.
			if (!VerifyFreq(observer, review)) mistakes.Set(SWLMistakeKind.Freq);
			if (!VerifyMode(observer, review)) mistakes.Set(SWLMistakeKind.Mode);
			if (!VerifyTime(observer, review)) mistakes.Set(SWLMistakeKind.Time);
			if (!VerifySentCall(observer, review)) mistakes.Set(SWLMistakeKind.SentCall);
			if (!VerifySentExch(observer, review)) mistakes.Set(SWLMistakeKind.SentExchange);
			if (!VerifyRcvdCall(observer, review)) mistakes.Set(SWLMistakeKind.RcvdCall);
			// Same empty-exchange rule as in GetDifference.
			if (HasRcvdExch(observer) && !VerifyRcvdExch(observer, review)) mistakes.Set(SWLMistakeKind.RcvdExchange);
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения частоты приема со значением из эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_Freq(IQSO observer, IQSO review)
		{
			// Shows the raw frequency fields, observer before the slash and reference after,
			// although the check compares only bands.
			return string.Format("Freq ({0}/{1})", observer.GetField(CabrilloTag.QSO_FIELD_FREQ), review.GetField(CabrilloTag.QSO_FIELD_FREQ));
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения модуляции со значением из эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_Mode(IQSO observer, IQSO review)
		{
			return string.Format("Mode ({0}/{1})", observer.GetField(CabrilloTag.QSO_FIELD_MODE), review.GetField(CabrilloTag.QSO_FIELD_MODE));
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения времени проведения QSO со значением из эталона
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_Time(IQSO observer, IQSO review)
		{
			string observerDate = observer.GetField(CabrilloTag.QSO_FIELD_DATE);
			string observerTime = observer.GetField(CabrilloTag.QSO_FIELD_TIME);
			string reviewDate = review.GetField(CabrilloTag.QSO_FIELD_DATE);
			string reviewTime = review.GetField(CabrilloTag.QSO_FIELD_TIME);
			// The dates are compared as raw strings. On the same date only the times are shown,
			// e.g. "Time (1201/1204)"; otherwise each side shows its date and time.
			if (observerDate.Equals(reviewDate))
			{
				return string.Format("Time ({0}/{1})", observerTime, reviewTime);
			}
			else
			{
				return string.Format("Time ({0} {1}/{2} {3})", observerDate, observerTime, reviewDate, reviewTime);
			}
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения отправленного кода с эталоном
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_SentExch(IQSO observer, IQSO review)
		{
			// Shows RST and exchange as separate fields, observer pair before the slash and
			// reference pair after.
			string observerRST = observer.GetField(CabrilloTag.QSO_FIELD_SENT_RST);
			string observerExch = observer.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH);
			string reviewRST = review.GetField(CabrilloTag.QSO_FIELD_SENT_RST);
			string reviewExch = review.GetField(CabrilloTag.QSO_FIELD_SENT_EXCH);
			return string.Format("SentExch ({0} {1}/{2} {3})", observerRST, observerExch, reviewRST, reviewExch);
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения полученного кода с эталоном
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_RcvdExch(IQSO observer, IQSO review)
		{
			string observerRST = observer.GetField(CabrilloTag.QSO_FIELD_RCVD_RST);
			string observerExch = observer.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH);
			string reviewRST = review.GetField(CabrilloTag.QSO_FIELD_RCVD_RST);
			string reviewExch = review.GetField(CabrilloTag.QSO_FIELD_RCVD_EXCH);
			return string.Format("RcvdExch ({0} {1}/{2} {3})", observerRST, observerExch, reviewRST, reviewExch);
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения отправленного позывного с эталоном
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_SentCall(IQSO observer, IQSO review)
		{
			string observerSentCall = observer.GetField(CabrilloTag.QSO_FIELD_SENT_CALL);
			string reviewSentCall = review.GetField(CabrilloTag.QSO_FIELD_SENT_CALL);

			return string.Format("SentCall ({0}/{1})", observerSentCall, reviewSentCall);
		}

		/// <summary>
		/// Возвращает текст диагностики в случае несовпадения полученного позывного с эталоном
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		/// <returns></returns>
		protected virtual string GetDiagnoseText_RcvdCall(IQSO observer, IQSO review)
		{
			string observerRcvdCall = observer.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL);
			string reviewRcvdCall = review.GetField(CabrilloTag.QSO_FIELD_RCVD_CALL);

			return string.Format("RcvdCall ({0}/{1})", observerRcvdCall, reviewRcvdCall);
		}

		/// <summary>
		/// Выполняет оценку выполненного соревнования для одной станции
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		public void Evaluate(IQSO observer)
		{
			// With no reference, IsDoubleCatch falls back to whether any received exchange was
			// logged.
			Evaluate(observer, null);
		}

		/// <summary>
		/// Выполняет оценку выполненного соревнования для одной станции
		/// </summary>
		/// <param name="observer">Станция для проверки</param>
		/// <param name="review">Оценочный эталон</param>
		public virtual void Evaluate(IQSO observer, IQSO review)
		{
			// A double scores 3 and a single scores 1. No multiplier is ever awarded, so Total
			// always equals Score.
			int score = 0;
			int mult = 0;

			if (IsDoubleCatch(observer, review))
			{
				score = 3;
				observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create("Double"));
			}
			else
			{
				score = 1;
				observer.Diagnosis.Add(ZENTALIO.Core.Diagnostics.ActionDiagnose.Create("Single"));
			}

			observer.ActionArgs.Score = score;
			observer.ActionArgs.Mult = mult;
			observer.ActionArgs.Total = score + mult;
		}
	}
}
