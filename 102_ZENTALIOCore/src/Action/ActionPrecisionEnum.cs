/*
 * Three precision levels, Empty, Draft and Exact, that a check context carries.
 */
namespace ZENTALIO.Core.Action
{
    public enum ActionPrecisionEnum
    {
        Empty,
        Draft,
        Exact,
    }
}
