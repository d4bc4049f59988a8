using System;
using System.Text;

namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// The bands a group enters, as a set of CategoryBandEnum flags.
	/// </summary>
	public class CategoryBands
	{
		private CategoryBandEnum bands = CategoryBandEnum.Empty;

		public CategoryBandEnum Value
		{
			get { return bands; }
			set { bands = value; }
		}

		public void Clear()
		{
			bands = CategoryBandEnum.Empty;
		}

		/// <summary>
		/// True if any bit of band is set.
		/// </summary>
		public bool Contains(CategoryBandEnum band)
		{
			return (bands & band) != 0;
		}

		public void Add(CategoryBandEnum band)
		{
			bands |= band;
		}

		/// <summary>
		/// The names of the bands in the set, such as "20m 40m" for HF20M and HF40M.
		/// </summary>
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			foreach (CategoryBandEnum item in Enum.GetValues(typeof(CategoryBandEnum)))
			{
				if (item != CategoryBandEnum.Empty && Contains(item))
				{
					string caption = item == CategoryBandEnum.ALL ? "ALL" : Core.Utils.Bands.GetCaptionMetres(item);
					result.Append(caption).Append(" ");
				}
			}
			return result.ToString().Trim();
		}
	}
}
