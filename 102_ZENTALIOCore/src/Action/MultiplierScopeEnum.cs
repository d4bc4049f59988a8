using System;

namespace ZENTALIO.Core.Action
{
    public enum MultiplierScopeEnum
    {
        /// <summary>
        /// Множитель для всего соревнования
        /// </summary>
        Default,

        /// <summary>
        /// Множитель для всего соревнования
        /// </summary>
        Contest,

        /// <summary>
        /// Множитель для диапазона
        /// </summary>
        Band,

        /// <summary>
        /// Множитель для диапазона по виду работы
        /// </summary>
        BandMode,
        
        /// <summary>
        /// Множитель для раунда
        /// </summary>
        Round,

        /// <summary>
        /// Множитель для раунда по диапазону
        /// </summary>
        RoundBand,

        /// <summary>
        /// Множитель для раунда по диапазону и мода
        /// </summary>
        RoundBandMode,            
    }
}
