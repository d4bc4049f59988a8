using System;
using System.Collections;
using System.IO;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KhabarovskOpenChamp
{
    /// <summary>
    /// Утилиты для работы с координатами участников.
    /// </summary>
    internal static class Positions
    {
        #region static Core
        // Список позывной - координаты
        private static Hashtable positions = new Hashtable();
        // Разделители: Пробел, Запятая, Точка с запятой, HT
        private static string[] SEPARATORS = new string[] { " ", ",", ";", "\t" };
        /******************************/
        // Загружает координаты из указанного файла.
        private static void loadCoordinates(string filePath)
        {
            // StreamReader
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            // Closing the reader in finally also closes the underlying stream, even when a line
            // fails to parse.
            StreamReader sr = new StreamReader(fs);
            try
            {
                // File format ==>
                // Call,Lat,Long
                string line;
                string[] arr;
                // Lines are trimmed, and blank lines or lines starting with # are skipped. Fields
                // may be split by space, comma, semicolon or tab, with runs of separators
                // collapsed.
                while ((line = sr.ReadLine()) != null)
                {
                    // Строка без пробелов слева и справа
                    line = line.Trim();
                    // Пустая строка или строка комментария пропускается
                    if (string.IsNullOrEmpty(line) || line.StartsWith("#")) continue;
                    // Получаем массив строк
                    arr = line.Split(Positions.SEPARATORS, StringSplitOptions.RemoveEmptyEntries);
                    // В строке по крайней мере три элемента
                    // Преобразовываем элементы #2 и #3 в числа
                    double lat, lon;
                    // Malformed lines are silently dropped. A repeated callsign overwrites the
                    // earlier one, so the last line wins. The file order is call, latitude,
                    // longitude, while Coordinates takes longitude first.
                    if (arr.Length >= 3 &&
                                double.TryParse(StrUtils.PrepareDecimalString(arr[1]), out lat) &&
                                double.TryParse(StrUtils.PrepareDecimalString(arr[2]), out lon))
                    {
                        // Добавляем позывной и координаты в список
                        Positions.positions[arr[0]] = new Coordinates(lon, lat);
                    }
                }
            }
            finally { sr.Close(); }
        }
        #endregion


        /******************************/
        #region Public
        /// <summary>
        /// Инициализирует данные.
        /// </summary>
        public static void Initialize(IActionSite site)
        {
            // Очищаем имеющиеся данные
            Positions.positions.Clear();
            // Если сайт отсутствует, то выходим
            if (site == null) return;
            // Имя файла, описывающего координаты
            string filePath = site.Tournament.GetNoteFileName("coordinates");
            // A missing or absent file leaves the table empty, so every contact later gets a
            // missing-coordinates diagnosis instead of an error.
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                Positions.loadCoordinates(filePath);
        }
        /******************************/
        /// <summary>
        /// Возвращает координаты участника с указанным позывным.
        /// </summary>
        /// <param name="callsign">Позывной.</param>
        public static Coordinates GetCoordinates(string callsign)
        {
            // Lookup is exact and case-sensitive on the Hashtable key. An unknown callsign returns
            // Empty rather than throwing.
            object obj = Positions.positions[callsign];
            if (obj is Coordinates)
                return (Coordinates)obj;
            else
                return Coordinates.Empty;
        }
        #endregion
    }
}
