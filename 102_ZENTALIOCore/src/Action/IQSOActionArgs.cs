namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// контейнер аргументов qso при проверке судейством 
    /// </summary>
    public interface IQSOActionArgs
    {
        /// <summary>
        /// флаг исключения связи из проверки судьёй 
        /// </summary>
        bool Excluded { get; set; }

        /// <summary>
        /// флаг участия связи в оценке 
        /// (очки начисляются только для qso участвующий в оценке)
        /// </summary>
        bool Approved { get; set; }

        /// <summary>
        /// очки связи
        /// </summary>
        decimal Score { get; set; }

        /// <summary>
        /// множитель связи
        /// </summary>
        decimal Mult { get; set; }

        /// <summary>
        /// итоговая сумма очков
        /// </summary>
        decimal Total { get; set; }

        /// <summary>
        /// очистить аргументы
        /// </summary>
        void Clear();
    }
}
