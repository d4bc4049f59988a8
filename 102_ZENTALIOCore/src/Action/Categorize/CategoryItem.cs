/*
 * Holds one category and how many files were registered under it. The count starts at 1 because an
 * item is created on the first registration, and IncCounter adds one for each later registration.
 */
#region

using System;

#endregion

namespace ZENTALIO.Core.Action.Categorize
{
    public class CategoryItem : ICategoryItem
    {
        private ICategorizerCategory categorizerCategory;
        
        public int count = 1;

        public CategoryItem(ICategorizerCategory categorizerCategory)
        {
            this.categorizerCategory = categorizerCategory;
        }

        #region ICategoryItem members

        public string Name {
            get {
                // With no category the name is an empty string rather than null.
                if (categorizerCategory == null)
                {
                    return String.Empty;
                }
                return categorizerCategory.Name;
            }
        }

        public int Count {
            get { return count; }
        }

        public void IncCounter ()
        {
            count++;
        }

        #endregion
    }
}
