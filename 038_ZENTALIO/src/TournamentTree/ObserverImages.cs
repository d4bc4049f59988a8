/*
 * Index constants for the tournament tree's images, plus a lazily built shared ImageList.
 * createImageList adds the images in a fixed order so that each image's position matches its II
 * constant. The getter builds the list on first use, and the setter can replace it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENTALIO.TournamentTree
{
	public class ObserverImages
	{
		#region II-constants (imagelist indexes)
		public const int II_TOURNAMENT		= 0;
		public const int	II_MEMBERS			= 1;
		public const int	II_GROUP_CLOSE		= 2;
		public const int	II_GROUP_OPEN		= 3;
		public const int	II_MEMBER			= 4;
		public const int	II_MODULES			= 5;
		public const int	II_CODE_CS			= 6;
		public const int	II_CODE_VB			= 7;
		public const int	II_NOTES				= 8;
		public const int	II_NOTE				= 9;
		public const int	II_UNAVALIABLE_FILE	= 10;
		public const int	II_UNAVALIABLE_FOLDER= 11;
		public const int	II_FOLDER_PROPS_CLOSE= 12;
		public const int	II_FOLDER_PROPS_OPEN = 13;
		public const int	II_PROPS_SETTINGS	= 14;
		public const int	II_CLASS_LIBRARY	= 15;
		public const int	II_MODULE_ACTIVE	= 16;
		public const int	II_MODULE_INACTIVE	= 17;
		public const int	II_SETUP_FOLDER_CLOSE = 18;
		public const int	II_SETUP_FOLDER_OPEN = 19;
		public const int	II_SETUP_ITEM_ACTIVE	= 20;
		public const int	II_SETUP_ITEM_INACTIVE	= 21;

		// Setup
		public const int II_SWLMEMBERS			= 1;
		/// <summary>
		/// Like II_SWLMEMBERS, these setup constants reuse the member and group images at indexes 2
		/// to 4 instead of adding new images.
		/// </summary>
		public const int	II_SWLGROUP_CLOSE		= 2;
		public const int	II_SWLGROUP_OPEN		= 3;
		public const int	II_SWLMEMBER			= 4;
		// action settings
		public const int II_PARAMS				= 22;
		/// <summary>
		/// II_PARAMS and this constant continue after 21 and match the _params and folder_link
		/// images, which are added last.
		/// </summary>
		public const int	II_GROUP_LINK		= 23;
		#endregion

		private static ImageList imageList;
		private static ImageList createImageList()
		{
			ImageList list = new ImageList();
			// The size borrows the value of II_MODULE_ACTIVE, 16, so every image is 16 by 16
			// pixels.
			list.ImageSize = new Size(ObserverImages.II_MODULE_ACTIVE, ObserverImages.II_MODULE_ACTIVE);
			list.ColorDepth = ColorDepth.Depth32Bit;
			// The order of the Add calls must follow the constants; inserting an image anywhere
			// shifts every index after it.
			list.Images.Add(Properties.Resources.tournament);
			list.Images.Add(Properties.Resources.members);
			list.Images.Add(Properties.Resources.folder_close);
			list.Images.Add(Properties.Resources.folder_open);
			list.Images.Add(Properties.Resources.member);
			list.Images.Add(Properties.Resources.modules);
			list.Images.Add(Properties.Resources.module_cs);
			list.Images.Add(Properties.Resources.module_vb);
			list.Images.Add(Properties.Resources.reports);
			list.Images.Add(Properties.Resources.report);
			list.Images.Add(Properties.Resources.unavailable_file);
			list.Images.Add(Properties.Resources.unavailable_folder);
			list.Images.Add(Properties.Resources.folder_props_close);
			list.Images.Add(Properties.Resources.folder_props_open);
			list.Images.Add(Properties.Resources.props_settings);
			list.Images.Add(Properties.Resources.classlibrary);
			list.Images.Add(Properties.Resources.module_active);
			list.Images.Add(Properties.Resources.module_inactive);

			// These four images fill indexes 18 to 21, the setup folder and setup item constants.
			list.Images.Add(Properties.Resources.folder_ref_close);
			list.Images.Add(Properties.Resources.folder_ref_open);
			list.Images.Add(Properties.Resources.ref_item);
			list.Images.Add(Properties.Resources.ref_item_inactive);

			list.Images.Add(Properties.Resources._params);

			list.Images.Add(Properties.Resources.folder_link);

			return list;
		}

		public static ImageList ImageList
		{
			get
			{
				// The list is built only on first read; assigning null through the setter makes
				// the next read rebuild it.
				if (imageList == null)
					imageList = createImageList();

				return imageList;
			}
			set
			{
				imageList = value;
			}
		}
	}
}
