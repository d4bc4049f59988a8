namespace ZENTALIO.Core.Diagnostics
{
    public enum ActionDiagnoseKind
    {
        /// <summary>
        /// нет диагноза
        /// </summary>
        Empty,

        /// <summary>
        /// диагноз ловит сбои в обработчике оценки дневников 
        /// *(этот диагноз - последнее средство, обрабатывается участниками проверки первым)
        /// </summary>
        Engine,


        /// <summary>
        /// The QSO was excluded from the referee's check.
        /// </summary>
        Excluded,

        /// <summary>
        /// диагноз говорит о том, что дневник не найден в кабинете участника
        /// </summary>
        NoLog,

        /// <summary>
        /// диагноз говорит о том, что дневник не был найден в журнале контролирующей станции
        /// </summary>
        NotInLog,

        /// <summary>
        /// диагноз говорит о том, что дневник был найден но дневник не загружен в Кабинет Участника
        /// который ранее отправил заявленный дневник
        /// </summary>
        ApproveMissing,




        /// <summary>
        /// Frequency mismatch between the two logs.
        /// </summary>
        FreqDiff,

        ModeDiff,

        TimeDiff,

        /// <summary>
        /// Callsign mismatch. The partner variants mark the other station's side.
        /// </summary>
        BadCallsign,

        PartnerBadCallsign,

        ReceiveError,

        PartnerReceiveError,



        /// <summary>
        /// Diagnoses specific to listener (SWL) logs.
        /// </summary>
        SWLBadSentCall,

        SWLBadRcvdCall,

        SWLNoResponse,
       
    }
}
