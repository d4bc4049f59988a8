using System;

namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Cross-checking rules for two-way QSOs: match partners, find their differences, diagnose and
    /// score.
    /// </summary>
    public interface IReferee : ICustomReferee, IActionSiteItem
	{
        #region core funcs

        /// <summary>
		/// Определить являются ли qso корреспондентами
		/// </summary>
		bool IsCorrespondent(IQSO fighter, IQSO partner);

		/// <summary>
        /// Получить набор отличий корреспондентов
		/// </summary>
		IQSODifference GetDifference(IQSO fighter, IQSO partner);

        /// <summary>
        /// Fighter и partner не являются корреспондентами 
        /// но неотличимы. Следует использовать для предварительной 
        /// оценки наборов qso, предшествующей анализу соответствия
        /// </summary>
        bool IsIndistinctPartner(IQSO fighter, IQSO partner, bool exactExch);

		/// <summary>
        /// Проверить qso на корректность
		/// </summary>
		void Diagnose(IQSO fighter, IQSO partner);

		/// <summary>
		/// Получить диагностику для полей qso
		/// </summary>
		string GetDiagnoseText_NoLog(IQSO fighter);

        /// <summary>
        /// Получить диагностику для полей qso
        /// </summary>
        string GetDiagnoseText_NotInLog(IQSO fighter);

		/// <summary>
		/// Получить диагностику для полей qso
		/// </summary>
		string GetDiagnoseText_Response(IQSO partner);


        /// <summary>
        /// Получить диагностику для полей qso
        /// </summary>
        string GetDiagnoseText_ApproveMissing(IQSO fighter, IMissingFile mf);
        #endregion
        #region auxilary functions

        /// <summary>
		/// Оценить qso
		/// </summary>
		void Evaluate(IQSO fighter);

		/// <summary>
		/// Оценить qso
		/// </summary>
		void Evaluate(IQSO fighter, IQSO partner);

		/// <summary>
		/// Проверить на пре-диагноз qso как отличное от звязи записанной в журнале
		/// </summary>
		bool IsNotInLog(IQSODifference diff, IQSO fighter, IQSO partner);


        /// <summary>
        /// Проверить являются ли позывные callsign1 и callsign2 
        /// возможными слуховыми различиями (0 или 1 или 2 ошибки)
        /// </summary>
        bool IsPossibleMishear(string callsign1, string callsign2);


        /// <summary>
        /// Предварительный диагноз факта возможной ошибки отправленного 
        /// корреспондентом позывного
        /// </summary>
        bool IsPartnerMistake(IQSODifference diff, IQSO fighter, IQSO partner);
        
        #endregion
    }
}
