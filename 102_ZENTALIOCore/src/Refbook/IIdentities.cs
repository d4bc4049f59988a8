using System.Collections.Generic;

namespace ZENTALIO.Core.Refbook
{
    public interface IIdentities : IEnumerable<IIdentity>
    {
        /// <summary>
        /// владелец обьектов управляемых контейнером
        /// </summary>
        IEntity Owner { get; }

        /// <summary>
        /// Элемент контейнера
        /// </summary>
        IIdentity this[int index] { get; }

        /// <summary>
        /// размер контейнера
        /// </summary>
        int Count { get; }

        /// <summary>
        /// добавить элемент в контейнер
        /// </summary>
        void Add(IIdentity item);

        /// <summary>
        /// отсортировать элементы контейнера в соответствии с приоритетами элементов
        /// </summary>
        void Sort();

        /// <summary>
        /// найти наиболее релевантный префикс для позывного
        /// (не по алфавиту а по приоритетам элементов)
        /// </summary>
        int GetRelevance(string callsign);

        /// <summary>
        /// получить ссылку на наиболее релевантный обьект префикса
        /// заданного позывного
        /// (не по алфавиту а по приоритетам элементов)
        /// </summary>
        IIdentity GetRelevanceIdentity(string callsign);

        /// <summary>
        /// проверить, was checked B4 был передан параметром для оценки
        /// </summary>
        bool ContainsPrefix(string prefix);
    }
}
