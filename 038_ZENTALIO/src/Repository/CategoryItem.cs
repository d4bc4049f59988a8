/*
 * Repository entry that groups other items, with image indexes for its collapsed and expanded
 * states and a child collection that is created empty and never replaced.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Repository
{
	public class CategoryItem : RepositoryItem, ICategoryItem
	{
		private int imageIndex;
		private int expandImageIndex;
		private IRepositoryItems childs = new RepositoryItems();

		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}

		public int ExpandedImageIndex
		{
			get { return expandImageIndex; }
			set { expandImageIndex = value; }
		}

		public IRepositoryItems Childs
		{
			get { return childs; }
		}
	}
}
