/*
 * Any object that exposes an e-mail address string.
 */
namespace ZENTALIO.Core.Base
{
    public interface IInternetAddressed
    {
        string EMail { get; }   
    }
}
