namespace ZENTALIO.Core.Action
{
    public interface ICustomAction : IActionSiteItem
    {
        /// <summary>
        /// Запустить ручной обработчик
        /// </summary>
        void Execute();
    }
}
