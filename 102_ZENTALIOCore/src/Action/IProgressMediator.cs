using System;

namespace ZENTALIO.Core.Action
{
    public interface IProgressMediator
    {
        /// <summary>
        /// Текущее состояние
        /// </summary>
        int Value { get; }

        /// <summary>
        /// Объём работы
        /// </summary>
        int MaxValue { get; }

        /// <summary>
        /// Состояние как процентное соотношение 
        /// (возможно округление в большую или меньшую сторону)
        /// </summary>
        int Percent { get; }

        /// <summary>
        /// Делегат вызывающийся при изменении состояния
        /// </summary>
        event EventHandler Changed;

        /// <summary>
        /// Снятие свойства "бегунок"
        /// </summary>
        int StepsCount { get; set; }

        /// <summary>
        /// Обновить состояние
        /// </summary>
        void Update(int value, int maxValue);

    }
}
