using ZENTALIO.Core.Project;

namespace ZENTALIO.Repository
{
	/// <summary>
	/// Repository folder node; it holds child items and its own images.
	/// </summary>
	public interface ICategoryItem : IRepositoryItem
	{
		int ImageIndex { get; set; }
		int ExpandedImageIndex { get; set; }
		IRepositoryItems Childs { get; }
	}

	public class CategoryItem : RepositoryItem, ICategoryItem
	{
		private int imageIndex;
		private int expandImageIndex;
		/// <summary>
		/// Children list exists from construction and is never replaced.
		/// </summary>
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
