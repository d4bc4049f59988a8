/*
 * Static access point to one shared DxccEngine created in the static constructor; every call,
 * Invalidate included, goes to that engine, so all callers see the same state.
 */
namespace ZENTALIO.Core.Refbook.DXCC
{
    public class DXCC
    {
        static DxccEngine engine;

        static DXCC()
        {
            engine = new DxccEngine();
        }

        public static string FileName
        {
            get { return engine.FileName; }
        }

        public static DxccEntity GetEntity(string callsign)
        {
            return engine.GetEntity(callsign);
        }

        public static IInfo GetInfo()
        {
            return engine.GetInfo();
        }

        public static void Invalidate()
        {
            engine.Invalidate();
        }
    }
}
