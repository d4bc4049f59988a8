namespace ZENTALIO.Core.Refbook
{
    public interface IIdentity
    {
        /// <summary>
        /// Владелец элемента
        /// </summary>
        IIdentities Owner { get; set; }

        /// <summary>
        /// префикс
        /// </summary>
        string Prefix { get; }

        /// <summary>
        /// Найти количество символов в позывном integerCallsign 
        /// удовлетворяющих префиксу Prefix
        /// (для Украины 
        /// подойдут для оценки {UR2, URA, UX6, UQ7} под префиксом "UR,UX")
        /// </summary>
        int GetRelevance(string callsign);
    }
}
