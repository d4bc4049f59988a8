namespace ZENTALIO.Core.Diagnostics
{
    ///<summary>
    /// Represents an abstract defect, parent of all defects
    ///</summary>
    public class BaseDefect : IDefect
    {
        ///<summary>
        /// Contains the defect priority
        ///</summary>
        DefectPriority priority;
        ///<summary>
        /// Contains the line number
        ///</summary>
        int lineNumber;
        ///<summary>
        /// Contains the defect message
        ///</summary>
        string text;

        ///<summary>
        /// Initialize new instance of the BaseDefect class
        ///</summary>
        ///<param name="priority">The defect priority</param>
        ///<param name="lineNumber">The number of line where defect occured</param>
        ///<param name="text">The defect message</param>
        public BaseDefect(DefectPriority priority, int lineNumber, string text)
        {
            this.priority = priority;
            this.lineNumber = lineNumber;
            this.text = text;
        }

        ///<summary>
        ///Gets the defect priority
        ///</summary>
        public DefectPriority Priority
        {
            get { return priority; }
        }

        ///<summary>
        ///Gets the line number where the defects occured
        ///</summary>
        public int LineNumber
        {
            get { return lineNumber; }
        }

        ///<summary>
        ///Gets the defect message
        ///</summary>
        public string Text
        {
            // Never null. A null message reads as an empty string.
            get { return text ?? string.Empty; }
        }

        ///<summary>
        ///Returns the defect message
        ///</summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
