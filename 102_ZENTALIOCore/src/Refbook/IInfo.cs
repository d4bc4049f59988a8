namespace ZENTALIO.Core.Refbook
{
    public interface IInfo
    {
        /// <summary>
        /// Количество зарегистрированных обьектов
        /// <list type="number">
        ///     <listheader>
        ///         <term>Роль</term>
        ///         <description>Значение</description>
        ///     </listheader>
        ///     <item>
        ///         <term> для CTYLibrary </term>
        ///         <description> Количество объектов класса CtyEntity </description>
        ///     </item>
        ///     <item>
        ///         <term> для RussiaRegionLibrary </term>
        ///         <description> Количество объектов класса RegionEntity </description>
        ///     </item>
        /// </list>
        /// </summary>
        int Entities { get; }

        /// <summary>
        /// Количество проиндексированных префиксов для всех объектов
        /// </summary>
        int Identities { get; }

        /// <summary>
        /// Есть ли диагностические сообщения 
        /// (Библиотеки должны накапливать в себе диагностические сообщения 
        /// вследствии проблем при чтении и обработке файла)
        /// </summary>
        bool HasDiagnose { get; }

        /// <summary>
        /// Содержимое диагностического сообщения
        /// (сообщения компилируются в строку)
        /// </summary>
        string Diagnose { get; }
    }
}
