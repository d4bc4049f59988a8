/*
 * Property-grid object that holds a text encoding as both a code page number and a name and keeps
 * the two in step. Setting either one derives the other through Encoding.GetEncoding and raises
 * Changed only when the value actually differs. The two converters offer the installed encodings
 * as exclusive drop-down lists: code pages in the order GetEncodings returns them, and names
 * sorted alphabetically. A new instance starts at the system default code page.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ZENTALIO.Props
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ExpandableEncoding : CustomProperties
	{
		#region ExpandableEncoding
		public ExpandableEncoding()
		{
			// Assigning through the setter also fills in the encoding name.
			this.CodePage = System.Text.Encoding.Default.CodePage;
		}
		#endregion

		#region Fields

		private int codePage;
		private string encoding = string.Empty;

		#endregion

		[TypeConverter(typeof(CodePageTypeConverter))]
		public int CodePage
		{
			get { return codePage; }
			set
			{
				if (this.codePage != value)
				{
					this.codePage = value;
					// Code page 1251 gets a fixed name instead of BodyName; other pages take
					// BodyName, so 65001 gives utf-8.
					if (this.codePage == 1251) // windows-1251 trouble
						this.encoding = "windows-1251";
					else
                        this.encoding = System.Text.Encoding.GetEncoding(value).BodyName;

					RaiseChanged();
				}
			}
		}

		[TypeConverter(typeof(EncodingTypeConverter))]
		public string Encoding
		{
			get { return encoding; }
			set
			{
				if (this.encoding != value)
				{
					this.encoding = value;
					// GetEncoding throws ArgumentException for a name it does not recognize.
					this.codePage = System.Text.Encoding.GetEncoding(value).CodePage;
					
					RaiseChanged();
				}
			}
		}

		#region ToString
		public override string ToString()
		{
			// The grid shows the readable EncodingName rather than the number or the short name.
			return System.Text.Encoding.GetEncoding(codePage).EncodingName;
		}
		#endregion
	}

	internal class CodePageTypeConverter : Int32Converter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive means the grid accepts only values from the standard list, not typed-in
			// ones.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			EncodingInfo[] encodings = Encoding.GetEncodings();
			int[] values = new int[encodings.Length];
			for (int i = 0; i < encodings.Length; i++)
			{
				values[i] = encodings[i].CodePage;
			}

			return new StandardValuesCollection(values);
		}
	}

	internal class EncodingTypeConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			EncodingInfo[] encodings = Encoding.GetEncodings();
			string[] values = new string[encodings.Length];
			for (int i = 0; i < encodings.Length; i++)
			{
				values[i] = encodings[i].Name;
			}

			// Only the names are sorted; the code page list keeps the GetEncodings order.
			Array.Sort<string>(values);
			return new StandardValuesCollection(values);
		}
	}
}
