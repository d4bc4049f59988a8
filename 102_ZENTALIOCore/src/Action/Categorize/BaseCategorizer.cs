namespace ZENTALIO.Core.Action.Categorize
{
    using System;
    using System.IO;
    using System.Text;

    using Common;

    ///<summary>
    /// Represents the base category (for internal purpose)
    ///</summary>
    public abstract class BaseCategorizer : BaseActionSiteItem, ICategorizer
    {
        ///<summary>
        /// Represents the unknown category name
        ///</summary>
        public static readonly string UNKNOWN_CATEGORY_NAME = "UNKNOWN";

        ///<summary>
        /// Аppends the categorize operation result to the protocol
        ///</summary>
        CategorizerProtocol protocol;

        ///<summary>
        /// Gets the categorize operation protocol
        ///</summary>
        protected CategorizerProtocol Protocol
        {
            // Created lazily. Clear empties this instance but does not replace it.
            get { return protocol ?? (protocol = new CategorizerProtocol()); }
        }

        ///<summary>
        ///Clears the processor internal state
        ///</summary>
        public virtual void Clear()
        {
            if (protocol != null)
            {
                protocol.Clear();
            }
        }

        ///<summary>
        ///Categorize a file with the required file path
        ///</summary>
        ///<param name="fileName">The source file path</param>
        ///<param name="destinationFolder">The destination folder</param>
        ///<param name="categorizeMode">The <see cref="CategorizeMode"/> value</param>
        public virtual void CategorizeFile(string fileName, string destinationFolder, CategorizeMode categorizeMode)
        {
            // The category is always registered. Only Processing mode copies the file, and other
            // modes just record it in the protocol.
            ICategorizerCategory category = GetCategoryFromFile(fileName);
            Protocol.RegisterCategory(fileName, category);

            if (categorizeMode == CategorizeMode.Processing)
            {
                CopyFileTo(fileName, destinationFolder, category);
            }
        }

        ///<summary>
        /// Copy <paramref name="filePath"/> file to the <paramref name="destinationFolder"/> directory
        ///</summary>
        protected virtual void CopyFileTo(string filePath, string destinationFolder, ICategorizerCategory category)
        {
            string categoryName = GetCategoryName(category);
            // The folder name may differ from the category name, because invalid file-name
            // characters become "_".
            string destFolderName = PrepareCategoryFolderName(categoryName);
            
            string subDestFolder = Path.Combine(destinationFolder, destFolderName);

            if (!Directory.Exists(subDestFolder))
            {
                // Creates the category folder on first use.
                Directory.CreateDirectory(subDestFolder);
            }

            string destFilePath = Path.Combine(subDestFolder, Path.GetFileName(filePath));
            // Overwrites the file. Same-named files from different sources that land in one
            // category replace each other.
            File.Copy(filePath, destFilePath, true);
        }

        ///<summary>
        ///Gets the name of the category
        ///</summary>
        ///<param name="category">An instance of the <see cref="ICategorizerCategory"/> object</param>
        public virtual string GetCategoryName(ICategorizerCategory category)
        {
            // A null category or an empty name both go to the UNKNOWN folder.
            if (category != null && !String.IsNullOrEmpty(category.Name))
            {
                return category.Name;
            }
            return GetUnknownCategoryName();
        }

        ///<summary>
        ///Gets the name of the unknown category
        ///</summary>
        public virtual string GetUnknownCategoryName()
        {
            return UNKNOWN_CATEGORY_NAME;
        }

        ///<summary>
        /// Converts the folder name to the required. By default, replace all invalid symbols to '_'
        ///</summary>
        ///<param name="folderName">The source folder name</param>
        public virtual string PrepareCategoryFolderName(string folderName)
        {
            if (!Utils.IsValidFileName(folderName))
            {
                return Utils.GetValidFileName(folderName, "_");
            }
            return folderName;
        }

        ///<summary>
        ///Gets the operation protocol
        ///</summary>
        public virtual string GetProtocol()
        {
            // Rebuilt on each call, so the output reflects every file registered so far.
            Protocol.Build();

            StringBuilder sb = new StringBuilder();
            ICategoryItem[] categories = Protocol.GetCategories();
            string[] unknownCategoryFiles = Protocol.GetUnknownCategoryFiles();

            sb.AppendLine(String.Format("--- Categories: {0}; Unknown: {1} ---", categories.Length, unknownCategoryFiles.Length));
            sb.AppendLine(string.Empty);

            for (int i = 0; i < categories.Length; i++)
            {
                sb.AppendLine(String.Format("[{0}] {1}", categories[i].Count, categories[i].Name));
            }

            if (unknownCategoryFiles.Length > 0)
            {
                sb.AppendLine(string.Empty);
                sb.AppendLine(String.Format("--- Unknown file(s): {0} ---", unknownCategoryFiles.Length));
                sb.AppendLine(string.Empty);

                for (int i = 0; i < unknownCategoryFiles.Length; i++)
                {
                    // Only the file name is listed, without its directory.
                    sb.AppendLine(Path.GetFileName(unknownCategoryFiles[i]));
                }
            }

            return sb.ToString();
        }

        protected abstract ICategorizerCategory GetCategoryFromFile(string filePath);
    }
}
