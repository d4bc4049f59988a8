/*
 * Static helpers for Windows Forms code: list selection, scroll bars, read-only locking of leaf
 * controls, bitmap flattening, readable byte sizes, culture-tolerant decimal and integer parsing,
 * system diagnostics text and file-name checks. The decimal helpers share PrepareDecimalString,
 * which swaps '.' and ',' to match the current culture after a first parse fails. The file-name
 * helpers all work from Path.GetInvalidFileNameChars.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Common
{
    public static class Utils
    {
        /// <summary>
        /// Units used by SizeToString, whose loop divides at most three times, so Gb is the largest
        /// unit.
        /// </summary>
        static private string[] suffix = new string[] { "b", "Kb", "Mb", "Gb" };

        public static ListViewItem GetSelectedItem(ListView listView)
        {
            // Returns null for a null list view or an empty selection, and otherwise the first
            // item in SelectedItems.
            if (listView != null && listView.SelectedItems.Count > 0)
                return listView.SelectedItems[0];

            return null;
        }

        public static Bitmap GetBitmap(Image Src)
        {
            // Вытаскивает Bitmap приводя Alpha к Windows-Цвету

            Bitmap Dst = new Bitmap(Src.Width, Src.Height, PixelFormat.Format32bppRgb);

            // Format32bppRgb has no alpha channel, so the window colour is painted first and the
            // source is drawn over it, and translucent pixels blend with that colour. Drawing into
            // a rectangle of the source's pixel size fixes the output size whatever the image
            // resolution. The caller owns the returned bitmap and disposes it.
            using (Graphics g = Graphics.FromImage(Dst)) {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                Rectangle rect = new Rectangle(0, 0, Src.Width, Src.Height);
                g.FillRectangle(SystemBrushes.Window, rect);
                g.DrawImage(Src, rect);
            }

            return Dst;
        }

        /// <summary>
        /// Установка доступности основных типов счётных контролов
        /// </summary>
        public static void SetReadOnly(Control c)
        {
            // Only leaf controls are changed and labels are skipped, so a panel with children
            // stays as it is. A public ReadOnly property, as on TextBox, is set to true so the
            // text stays selectable; controls without one, such as ComboBox, are disabled instead.
            if ((c.Controls.Count == 0) && !(c is Label)) {

                PropertyInfo PI = c.GetType().GetProperty("ReadOnly");

                if (!ReferenceEquals(PI, null))
                    PI.SetValue(c, true, null);
                else
                    c.Enabled = false;
            }
        }

        public static void PropagateScrollBar(TextBox textBox)
        {
            // Compares the height the text needs at the current width with the box height and
            // shows a vertical bar only on overflow; call it again after the text or size changes.
            if (textBox.GetPreferredSize(new Size(textBox.Width, 0)).Height > textBox.Height)
                textBox.ScrollBars = ScrollBars.Vertical;
            else
                textBox.ScrollBars = ScrollBars.None;
        }

        public static string SizeToString(long size)
        {
            double s = (double)size;

            int k = 0;
            // Divides by 1024 only while the value is strictly greater: 1536 gives "1.50 Kb",
            // while 1024 stays "1024.00 b". The F2 format uses the current culture's decimal
            // separator.
            for (int i = 0; i < suffix.Length - 1; i++) {
                if (s > 1024)
                {
                    s = s / 1024;
                    k++;
                } else
                    break;
            }

            return String.Format("{0:F2} {1}", s, suffix[k]);
        }

        #region Decimal utils

        public static bool IsEmpty(TextBox textBox)
        {
            return IsEmpty(textBox.Text);
        }

        /// <summary>
        /// Only null or empty counts; text made only of whitespace is not empty.
        /// </summary>
        public static bool IsEmpty(String text)
        {
            return String.IsNullOrEmpty(text);
        }

        public static string PrepareDecimalString(string s)
        {
            // Blank or whitespace-only input becomes "0". If the trimmed text lacks the culture's
            // separator, the other of '.' and ',' is swapped in: with "," as the separator, "1.5"
            // becomes "1,5". Text that already holds the separator, or text under a culture with
            // another separator, comes back only trimmed.
            string sDecimal = s.Trim();

            if (sDecimal == String.Empty)
                sDecimal = "0";

            else if (sDecimal.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) < 0)
            {
                switch (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
                {
                    case ".":
                        sDecimal = s.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                        break;

                    case ",":
                        sDecimal = s.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                        break;
                }
            }
            return sDecimal;
        }

        /// <summary>
        /// Валидация сторового значения перед преобразованием в дробное число
        /// </summary>
        /// <param name="value">Строковое значение для проверки</param>
        /// <returns>True, если строка безопасна для преобразования, иначе False</returns>
        public static bool IsValidDecimal(string value)
        {
            decimal temp = 0M; // переменная для валидации (повлиять на результат ни как не сможет)
            // Parses with the current culture and the default number styles, and the parsed value
            // is discarded.
            return Decimal.TryParse(value, out temp);
       }

        /// <summary>
        /// Валидация расширенная, в результате которой пробуем узнать, не прикинулось ли 
        /// десятичное число 1.23 1,23 когда в системе десятичный разделитель "."
        /// </summary>
        /// <param name="tb">Поле ввода со значением для проверки</param>
        /// <returns>True, если строка безопасна для преобразования, иначе False</returns>
        public static bool TextIsValidDecimal(TextBox tb)
        {
            decimal temp = 0M; // переменная для валидации (повлиять на результат ни как не сможет)

            bool result = Decimal.TryParse(tb.Text, out temp);

            if (!result)
            {
                // The swapped-separator form is tried only when the direct parse fails, and on
                // success it is written back to the text box, so empty text becomes "0" and the
                // method returns true.
                string prepared = PrepareDecimalString(tb.Text);
                result = Decimal.TryParse(prepared, out temp);
                if (result)
                    tb.Text = prepared;
            }

            return result;
        }

        /// <summary>
        /// Попробовать расширенным способом перевести значение из строкового в дробное.
        /// </summary>
        /// <param name="s">Строковое значение для проверки</param>
        /// <returns>преобразованное значение (0, если проверка выдала результат False)</returns>
        public static decimal SafeParseDecimal(string s)
        {
            decimal result = 0M;

            bool ok = Decimal.TryParse(s, out result);
            // если парсинг неуспешен, пробуем заменить десятичный разделитель;
            // если результат всё таки плохой, то
            // http://msdn.microsoft.com/ru-ru/library/fk6t46tz(VS.85).aspx
            // result := 0
            if (!ok)
            {
                String prepared = PrepareDecimalString(s);
                // If this second attempt also fails, TryParse leaves result at 0; blank input
                // parses as 0 through the "0" substitution.
                Decimal.TryParse(prepared, out result);
            }
            return result;
        }

        public static decimal SafeParseDecimal(TextBox tb)
        {
            return SafeParseDecimal(tb.Text);
        }

        #endregion

        /// <summary>
        /// Попробовать перевести строковое значение в целое число.
        /// </summary>
        /// <param name="value">Строковое значение для преобразования</param>
        /// <param name="defaultValue">Значение по умолчанию</param>
        /// <returns>Целочисленный результат преобразования</returns>
        public static int TryParseInt(string value, int defaultValue) 
        {
            int result;
            // Uses the current culture and the integer style, so "12.5", "1 000" or null all yield
            // defaultValue.
            if (!Int32.TryParse(value, out result))
                result = defaultValue;
            return result;
        }

        public static void AppendSystemInfo(StringBuilderEx stringBuilder)
        {
            stringBuilder.AppendLine(".NET Framework: {0}", Environment.Version.ToString());
            stringBuilder.AppendLine("OS: {0}", Environment.OSVersion.ToString());
            stringBuilder.AppendLine("Current culture: {0} [{1}]", Thread.CurrentThread.CurrentCulture, Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
            // Adds the bitness line only for processes that are not 32-bit; for example, 8-byte
            // pointers give 64.
            if (IntPtr.Size != 4)
                stringBuilder.AppendLine("Running as {0} bit process)", IntPtr.Size * 8);
            if (SystemInformation.TerminalServerSession)
                stringBuilder.AppendLine("Terminal Server Session");
                // This check is not inside the terminal-session if, which covers only the line
                // before it, so it runs every time.
                if (SystemInformation.BootMode != BootMode.Normal)
                stringBuilder.AppendLine("Boot Mode: {0}", SystemInformation.BootMode);                
            stringBuilder.AppendLine("Working Set Memory: {0}", SizeToString(Environment.WorkingSet));
            // GetTotalMemory(false) reports the size without forcing a garbage collection.
            stringBuilder.AppendLine("GC Heap Memory: {0}", SizeToString(GC.GetTotalMemory(false)));
        }

        private static string invalidFileNameChars = null;

        public static string InvalidFileNameChars
        {
            get
            {
                // Built once and then cached: control characters (codes 0 to 31) are left out, and
                // the rest are joined with single spaces for display.
                if (invalidFileNameChars == null)
                {
                    char[] cc = Path.GetInvalidFileNameChars();
                    StringBuilder sb = new StringBuilder(cc.Length);
                    for (int i = 0; i < cc.Length; i++)
                        if (cc[i] > 31)
                            sb.AppendFormat("{0} ", cc[i].ToString());
                    invalidFileNameChars = sb.ToString().Trim();
                }
                return invalidFileNameChars;
            }
        }

        public static bool IsFileNameContainInvalidChars(string fileName)
        {
            // Any character from the platform list counts, and '/' is in that list, so a path
            // rather than a bare name fails.
            return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) > -1;
        }

        public static string GetValidFileName(string fileName, string filler)
        {
            // Each invalid character is replaced by filler exactly as given: on Windows,
            // "a:b?.txt" with "_" gives "a_b_.txt", and an empty filler removes those characters.
            if (IsFileNameContainInvalidChars(fileName))
            {
                char[] cc = Path.GetInvalidFileNameChars();
                string s = fileName;
                for (int i = 0; i < cc.Length; i++)
                    s = s.Replace(cc[i].ToString(), filler);
                return s;
            }
            return fileName;
        }

        public static string GetValidFileName(string fileName)
        {
            return GetValidFileName(fileName, "_");
        }

        public static bool IsValidFileName(string fileName)
        {
            return !IsFileNameContainInvalidChars(fileName);
        }

        public static string GetFileNameDiagnose(string fileName)
        {
            // Returns an empty string for a valid name; otherwise the resource format string is
            // filled with the printable list of invalid characters.
            if (IsFileNameContainInvalidChars(fileName))
                return String.Format(Common.Properties.Resources.Utils_FileNameContainInvalidChars, InvalidFileNameChars);
            return String.Empty;
        }
    }
}
