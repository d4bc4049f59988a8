namespace ZENTALIO.Core.Diagnostics
{
    ///<summary>
    /// Represents the information defect
    ///</summary>
    public class InformDefect : BaseDefect
    {
        ///<summary>
        /// Initialize new instance of the InformDefect class
        ///</summary>
        ///<param name="lineNumber">The number of line where defect occured</param>
        ///<param name="text">The defect message</param>
        public InformDefect(int lineNumber, string text)
            : base(DefectPriority.Information, lineNumber, text)
        {
        }

        ///<summary>
        /// Initialize new instance of the InformDefect class
        ///</summary>
        ///<param name="text">The defect message</param>
        public InformDefect(string text)
            : this(0, text)
        {
        }
    }
}
