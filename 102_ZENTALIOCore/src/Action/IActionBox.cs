using System;

namespace ZENTALIO.Core.Action
{
	public interface IActionBox : Diagnostics.IDiagnozable, IActionSiteItem
	{
		/// <summary>
		/// Владелец
		/// </summary>
		IActionEnvironment Environment { get; set; }

        /// <summary>
        /// Позывной участника (заявки) извлечённый из журнала
        /// </summary>
        string Callsign { get; }
        
        /// <summary>
		/// Journal header
		/// http://www.cqwpx.com/rules.htm#rule11
		/// </summary>
		IHeader Header { get; }

        /// <summary>
        /// Журнал
        /// </summary>		
        IQSOContainer QSO { get; }

        /// <summary>
        /// Raw text of the log that the box was built from.
        /// </summary>
        string Content { get; set; }
    }
}
