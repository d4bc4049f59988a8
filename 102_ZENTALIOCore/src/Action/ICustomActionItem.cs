/*
 * A custom action entry with a display caption and an identity string.
 */
namespace ZENTALIO.Core.Action
{
    public interface ICustomActionItem
    {
        string Caption { get; }
        string Identity { get; }
    }
}
