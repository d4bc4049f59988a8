namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// The pure variant returns only unique callsigns, where GetMissingFiles returns every missing
	/// log.
	/// </summary>
	public interface IActionEngine : ICustomActionEngine, IActionSiteItem
	{		
        /// <summary>
        /// Получить список недостающих дневников   
        /// </summary>
        IMissingFiles GetMissingFiles(IProgressMediator pm);

        /// <summary>
        /// Получить список уникальных позывных из недостающих дневников   
        /// </summary>
        IMissingFiles GetPureMissingFiles(IProgressMediator pm);        
	}
}
