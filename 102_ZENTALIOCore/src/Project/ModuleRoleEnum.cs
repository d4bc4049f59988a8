namespace ZENTALIO.Core.Project
{
    public enum ModuleRoleEnum
    {
        /// <summary>
        /// категория "artefact" не определена
        /// </summary>
        Empty,


        /// <summary>
        /// закладка фабрики правил проверки дневников 
        /// </summary>
        ActionFactory,
    }
}
