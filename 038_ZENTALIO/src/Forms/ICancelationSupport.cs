/*
 * Lets a caller request cancellation through a single Cancel call.
 */
namespace ZENTALIO.Forms
{
    public interface ICancelationSupport
    {
        void Cancel();
    }
}
