/*
 * Languages a module's source can be written in: C# or VB.
 */
namespace ZENTALIO.Core.Project
{
	public enum ModuleLanguageEnum
	{
		CSharp,
		VB,
	}
}
