namespace ZENTALIO.Core.Project
{
    public enum ModuleKindEnum
    {
        /// <summary>
        /// категория "artefact" не определена
        /// </summary>
        Empty,


        /// <summary>
        /// бинарный assembly 
        /// </summary>
        Assembly,

        /// <summary>
        /// бинарный assembly в common папке 
        /// </summary>
        CommonAssembly,

        /// <summary>
        /// исходный код на C# 
        /// </summary>
        SourceCodeCSharp,

        /// <summary>
        /// исходный код на Visual Basic 
        /// </summary>
        SourceCodeVB,
    }
}
