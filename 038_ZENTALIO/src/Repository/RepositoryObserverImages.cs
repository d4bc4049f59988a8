/*
 * Provides one shared 16x16, 32-bit image list for repository tree views, built lazily on first
 * read, together with named indexes into it.
 */
using System.Drawing;
using System.Windows.Forms;

using ZENTALIO.Properties;

namespace ZENTALIO.Repository
{
	public class RepositoryObserverImages
	{
		public const int II_DEFAULT = -1;
		/// <summary>
		/// Each index matches the order images are added in createImageList, folder_close at 0
		/// through modules at 4, so adding or reordering images must move these constants too.
		/// </summary>
		public const int II_FOLDER_CLOSE = 0;
		public const int II_FOLDER_OPEN = 1;
		public const int II_ASSEMBLY = 2;
		public const int II_MODULE = 3;
		public const int II_MODULES = 4;

		
		private static ImageList imageList;
		private static ImageList createImageList()
		{
			ImageList list = new ImageList();
			//
			// ImageList
			//
			list.ImageSize = new System.Drawing.Size(16, 16);
			list.ColorDepth = ColorDepth.Depth32Bit;
			list.Images.Add(ZENTALIO.Properties.Resources.folder_close);
			list.Images.Add(ZENTALIO.Properties.Resources.folder_open);
			list.Images.Add(ZENTALIO.Properties.Resources.classlibrary);
			list.Images.Add(ZENTALIO.Properties.Resources.module_active);
			list.Images.Add(ZENTALIO.Properties.Resources.modules);
			return list;
		}


		public static ImageList ImageList
		{
			get
			{
				if (imageList == null)
				{
					imageList = createImageList();
				}
				return imageList;
			}
			set
			{
				// Assigning null makes the next read build a fresh list.
				imageList = value;
			}
		}

	}
}
