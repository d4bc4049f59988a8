using System;
using System.Collections.Generic;
using System.Collections;

namespace ZENTALIO.Core.Action
{
    
    public interface IMissingFiles : IEnumerable<IMissingFile>
    {
        /// <summary>
        ///  Очистить список
        /// </summary>
        void Clear();

        /// <summary>
        /// Количество недостающих дневников
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Элемент по индексу
        /// </summary>
        IMissingFile this[int index] { get; }

        /// <summary>
        /// Сортировка
        /// </summary>
        void Sort();

        /// <summary>
        /// Зарегистрировать дневник от недостающего
        /// </summary>
        void RegisterMissingFile(string boxCallsign, string qsoCallsign);

        /// <summary>
        /// Получить недостающий дневник по позывному
        /// </summary>
        IMissingFile GetMissingFile(string callsign);
    }

}
