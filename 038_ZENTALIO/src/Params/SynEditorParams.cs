using System.Windows.Forms;
using Common.Registry;

namespace ZENTALIO.Params
{
	/// <summary>
	/// Параметры SynEditor
	/// </summary>
	internal class SynEditorParams : BaseParams
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public SynEditorParams() : 
			base()
		{
			// Defaults are read through virtual methods in the constructor, so a subclass override
			// runs before that subclass's own constructor body.
			showSpecial = GetDefaultShowSpecial();
			showLineNumbers = GetDefaultShowLineNumbers();
			highlightCurrentLine = GetDefaultHighlightCurrentLine();
		}

		#region Fields

		private bool showSpecial;
		private bool showLineNumbers;
		private bool highlightCurrentLine;

		#endregion

		#region Propertyes

		/// <summary>
		/// Признак видимости пунктуации
		/// </summary>
		public bool ShowSpecial
		{
			get { return showSpecial; }
			set
			{
				// Raises ValueChanged even when the value is the same as before.
				showSpecial = value;
				ValueChanged();
			}
		}

		/// <summary>
		/// Признак видимости номеров строк
		/// </summary>
		public bool ShowLineNumbers
		{
			get { return showLineNumbers; }
			set
			{
				showLineNumbers = value;
				ValueChanged();
			}
		}

		/// <summary>
		/// Признак подсветки активной строки
		/// </summary>
		public bool HighlightCurrentLine
		{
			get { return highlightCurrentLine; }
			set
			{
				highlightCurrentLine = value;
				ValueChanged();
			}
		}

		#endregion

		/// <summary>
		/// Значение по умолчанию - ShowSpecial
		/// </summary>
		/// <returns>Значение по умолчанию</returns>
		protected virtual bool GetDefaultShowSpecial()
		{
			return false;
		}

		/// <summary>
		/// Значение по умолчанию - ShowLineNumbers
		/// </summary>
		/// <returns>Значение по умолчанию</returns>
		protected virtual bool GetDefaultShowLineNumbers()
		{
			return false;
		}

		/// <summary>
		/// Значение по умолчанию - HighlightCurrentLine
		/// </summary>
		/// <returns>Значение по умолчанию</returns>
		protected virtual bool GetDefaultHighlightCurrentLine()
		{
			return false;
		}

		/// <summary>
		/// Чтение параметров
		/// </summary>
		/// <param name="key">Ключ реестра</param>
		protected override void Read(IRegistryKey key)
		{
			// The current value is passed as the fallback, so a value missing from the registry
			// keeps the default. Fields are set directly, so ValueChanged is not raised while
			// reading.
			showSpecial = key.ReadBool("ShowSpecial", showSpecial);
			showLineNumbers = key.ReadBool("ShowLineNumbers", showLineNumbers);
			highlightCurrentLine = key.ReadBool("HighlightCurrentLine", highlightCurrentLine);
		}

		/// <summary>
		/// Запись параметров
		/// </summary>
		/// <param name="key">Ключ реестра</param>
		protected override void Write(IRegistryKey key)
		{
			// The registry value names must match those used in Read, or the stored settings will
			// not be read back.
			key.WriteBool("ShowSpecial", ShowSpecial);
			key.WriteBool("ShowLineNumbers", ShowLineNumbers);
			key.WriteBool("HighlightCurrentLine", HighlightCurrentLine);
		}


	}
}
