/*
 * An item that holds a caption and an identity and never changes after it is built. The private
 * constructor means `Create` is the only way to make one.
 */
using System;

namespace ZENTALIO.Core.Action
{
	public class CustomActionItem : ICustomActionItem
	{
		private string caption = string.Empty;
		private string identity = string.Empty;

		private CustomActionItem()
		{ }

		public static CustomActionItem Create(string caption, string identity)
		{
			CustomActionItem item = new CustomActionItem();
			item.caption = caption;
			item.identity = identity;
			return item;
		}

		public string Caption
		{
			get { return caption; }
		}

		public string Identity
		{
			get { return identity; }
		}
	}
}
