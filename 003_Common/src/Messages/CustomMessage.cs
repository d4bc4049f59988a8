/*
 * Empty message base type passed through CustomDispatcher.Send, with subclasses carrying the data.
 */
namespace Common.Messages
{
    public class CustomMessage
    {

    }
}
