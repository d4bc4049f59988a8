/*
 * Static entry point to one shared P150cEngine, created once by the static constructor. Every
 * member delegates to that engine, so Invalidate affects all callers in the process.
 */
#region


#endregion

namespace ZENTALIO.Core.Refbook.P150C
{
    public class P150C
    {
        private static P150cEngine engine;

        static P150C()
        {
            engine = new P150cEngine();
        }

        public static string FileName
        {
            get { return engine.FileName; }
        }

        public static P150cEntity GetEntity (string callsign)
        {
            return engine.GetEntity(callsign);
        }

        public static IInfo GetInfo ()
        {
            return engine.GetInfo();
        }

        public static void Invalidate ()
        {
            engine.Invalidate();
        }
    }
}
