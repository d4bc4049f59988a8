/*
 * Static front for one shared status engine, which is created on first use and reached only
 * through these methods.
 */
namespace ZENTALIO.StatusBar
{
    using System.Windows.Forms;

    public static class Status
    {
        /// <summary>
        /// Clear and WriteInfo take this lock, so their writes reach the engine one at a time.
        /// </summary>
        private static object sync = new object();

        private static IStatusEngine m_engine;

        private static IStatusEngine engine
        {
            get
            {
                // StatusEngine is created on the first access; later calls reuse the same
                // instance.
                if ( m_engine == null )
                {
                    m_engine = new StatusEngine();
                }

                return m_engine;
            }
        }

        public static void RegisterObserver(IStatusObserver observer)
        {
            engine.RegisterObserver( observer );
        }

        public static void UnregisterObserver(IStatusObserver observer)
        {
            engine.UnregisterObserver( observer );
        }

        public static void Clear()
        {
            lock ( sync )
            {
                engine.Clear();
            }
        }

        /// <summary>
        /// Info is the only event kind this class writes.
        /// </summary>
        public static void WriteInfo(string message)
        {
            lock ( sync )
            {
                engine.WriteEvent( StatusEventKind.Info, message );
            }
        }
    }
}
