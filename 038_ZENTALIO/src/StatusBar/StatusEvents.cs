/*
 * Holds one current status event, replaced through PlainEvent and reset to null by Clear.
 */
namespace ZENTALIO.StatusBar
{
    public class StatusEvents
    {
        private IStatusEvent plainEvent = null;

        public IStatusEvent PlainEvent
        {
            get { return plainEvent; }
            set { plainEvent = value; }
        }

        /// <summary>
        /// Очищает текущее событие
        /// </summary>
        public void Clear()
        {
            plainEvent = null;
        }
    }
}
