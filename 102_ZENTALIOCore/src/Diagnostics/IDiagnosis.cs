namespace ZENTALIO.Core.Diagnostics
{
    public interface IDiagnosis
    {
        /// <summary>
        /// Признак пустого диагноза 
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Очистить диагноз
        /// </summary>
        void Clear();

        /// <summary>
        /// Добавить диагностическое сообщение в контейнер
        /// </summary>
        void Add(IDiagnose diagnose);

        /// <summary>
        /// Проверить содержит ли диагноз сообщения с заданными 
        /// признаками видимости 
        /// </summary>
        bool Contains(IDiagnoseCondition condition);
                
        /// <summary>
        /// Получить массив (весь) диагностических сообщений
        /// </summary>
        IDiagnose[] GetDiagnoses();

        /// <summary>
        /// Получить массив (подмножество) диагностических сообщений
        /// удовлетворяющих заданному фильтру
        /// </summary>
        IDiagnose[] GetDiagnoses(IDiagnoseCondition condition);
    }
}
