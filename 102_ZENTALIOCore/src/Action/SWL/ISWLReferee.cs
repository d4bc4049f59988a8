using System;

namespace ZENTALIO.Core.Action.SWL
{
    /// <summary>
    /// Rules for listener (SWL) logs, matched against the logs of the stations heard.
    /// </summary>
    public interface ISWLReferee : ICustomReferee, IActionSiteItem
    {
        /// <summary>
        /// Определить, что наблюдаемый sent-call (наблюдаемый корреспондент) был перехвачен любой станцией r_review
        /// </summary>
        bool IsSentCatch(IQSO observer, IQSO review);


        /// <summary>
        /// Определить, что станция наблюдатель перехватила sent-call (наблюдаемый корреспондент) станции review
        /// </summary>
        bool IsRcvdCatch(IQSO observer, IQSO review);


        /// <summary>
        /// Получить набор отличий наблюдаемого от review
        /// </summary>
        IQSODifference GetDifference(IQSO observer, IQSO review);

       

        /// <summary>
        /// Оценить наблюдателя
        /// </summary>
        void Evaluate(IQSO observer);

        /// <summary>
        /// Оценить наблюдателя относительно review
        /// </summary>
        void Evaluate(IQSO observer, IQSO review);

        /// <summary>
        /// Выполнить диагностику (ошибки)
        /// </summary>
        void Diagnose(IQSO observer, IQSO review);

        /// <summary>
        /// Records the mistakes found between observer and review.
        /// </summary>
        void SetMistakes(IQSO observer, IQSO review, SWLMistakes mistakes);

        string GetDiagnoseText(ZENTALIO.Core.Diagnostics.ActionDiagnoseKind kind, IQSO observer);

        /// <summary>
        /// Получить диагностику для полей qso
        /// </summary>
        string GetDiagnoseText_Response(IQSO review);

        string GetDiagnoseText_ApproveMissing(IQSO observer, IMissingFile mf);
    }


}
