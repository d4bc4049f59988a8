/*
 * Tallies files by category. RegisterCategory counts each named category once per registration and
 * sets aside the file paths whose category is null or unknown. Build sorts both lists, and the
 * getters return array copies of them. The list and the Hashtable hold the same CategoryItem
 * objects: the table gives lookup by name and the list gives order. Call Build after all
 * registrations and before reading results; Clear resets all three collections for a new run.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace ZENTALIO.Core.Action.Categorize
{
    public class CategorizerProtocol
    {
        private List<ICategoryItem> categories = new List<ICategoryItem>();
        private List<string> unknownFiles = new List<string>();
        private Hashtable categs = new Hashtable();

        public void Clear()
        {
            categories.Clear();
            categs.Clear();
            unknownFiles.Clear();
        }

        public void Build ()
        {
            categories.Sort(categoryItemComparer);
            unknownFiles.Sort();
        }

        /// <summary>
        /// Orders categories by Name with string.CompareTo; a null on either side counts as equal.
        /// </summary>
        private int categoryItemComparer(ICategoryItem x, ICategoryItem y)
        {
            if (x != null && y != null)
            {
                return x.Name.CompareTo(y.Name);
            }
            return 0;
        }

        public void RegisterCategory (string filePath, ICategorizerCategory category)
        {
            if (category == null || category.IsUnknown) {
                unknownFiles.Add (filePath);
                return;
            }

            // The Hashtable compares string keys case-sensitively, so "Mixed" and "MIXED" become
            // two separate entries.
            if (categs.Contains (category.Name)) {
                object item = categs [category.Name];
                if (item is CategoryItem) {
                    (item as CategoryItem).IncCounter ();
                }
            } else {
                CategoryItem one = new CategoryItem (category);
                categories.Add (one);
                categs.Add (category.Name, one);
            }
        }

        public ICategoryItem[] GetCategories ()
        {
            return categories.ToArray ();
        }

        public string[] GetUnknownCategoryFiles ()
        {
            return unknownFiles.ToArray ();
        }
    }
}
