namespace ZENTALIO.Core.Refbook.CTY
{
    public interface ICtyVersion
    {
        #region properties

        /// <summary>
        /// Raw source line of the entry.
        /// </summary>
        string Raw { get; }

        ICtyEntity Entity { get; }

        #endregion

        #region methods

        /// <summary>
        /// массив Raw и массив Entity одновременно равен null
        /// </summary>
        bool IsEmpty();

        #endregion
    }
}
