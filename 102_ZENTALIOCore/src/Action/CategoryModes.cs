/*
 * Keeps a set of category mode flags in one enum value. Flags are combined with bitwise OR. The
 * value is stored in XML as its integer text.
 */
using System;
using System.Text;

namespace ZENTALIO.Core.Action
{
	public class CategoryModes
	{
		private CategoryModeEnum modes = CategoryModeEnum.Empty;

		public void Assign(CategoryModes modes)
		{
			this.modes = modes.Value;
		}

		public void Clear()
		{
			this.modes = CategoryModeEnum.Empty;
		}

		/// <summary>
		/// True when the stored value shares any bit with the given mode, so a composite mode
		/// matches if only one of its bits is set.
		/// </summary>
		public bool Contains(CategoryModeEnum mode)
		{
			return (modes & mode) != 0;
		}

		public void Add(CategoryModeEnum mode)
		{
			modes |= mode;
		}

		public CategoryModeEnum Value
		{
			get { return modes; }
			set { modes = value; }
		}

		public string ToXmlString()
		{
			return ((int)Value).ToString();
		}

		public void FromXmlString(string value)
		{
			// Int32.Parse throws on text that is not an integer.
			Value = (CategoryModeEnum)Int32.Parse(value);
		}

		public static string GetCaption(CategoryModeEnum mode)
		{
			if (mode == CategoryModeEnum.Empty) return string.Empty;
			return mode.ToString();
		}

		/// <summary>
		/// Walks every declared enum value in declaration order. Each one other than Empty that is
		/// present adds its name and a space. With two flags A and B set, this gives "A B" once the
		/// trailing space is trimmed.
		/// </summary>
		public override string ToString()
		{
			if (modes != CategoryModeEnum.Empty)
			{
				StringBuilder result = new StringBuilder();
				Array values = Enum.GetValues(typeof (CategoryModeEnum));
				foreach (CategoryModeEnum item in values)
				{
					if (item != CategoryModeEnum.Empty && this.Contains(item))
					{
						result.Append(GetCaption(item));
						result.Append(" ");
					}
				}
				return result.ToString().Trim();
			}
			return string.Empty;
		}
	}
}
