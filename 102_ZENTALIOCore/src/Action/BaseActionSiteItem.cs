namespace ZENTALIO.Core.Action
{
    using System;

    ///<summary>
    /// Represents the base item of the <see cref="ActionSite"/> object
    ///</summary>
    public class BaseActionSiteItem : IActionSiteItem
    {
        ///<summary>
        /// The action site instance
        ///</summary>
        IActionSite site;

        ///<summary>
        /// The default constructor
        ///</summary>
        public BaseActionSiteItem()
        {
        }

        ///<summary>
        /// Gets or sets the action site
        ///</summary>
        public IActionSite Site
        {
            // Null until assigned. Derived builders such as DefaultUbn use Site inside
            // PerformBuild, so it must be set before Build.
            get { return site; }
            set { site = value; }
        }
    }
}
