/*
 * A diagnostic message whose text comes from ToString.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public interface IDiagnose
    {
        string ToString();
    }
}
