/*
 * Hands out settings objects by type from one ParamsEngine, which the static constructor creates
 * before first use.
 */
namespace ZENTALIO.Params
{
    using System;
    using System.Windows.Forms;

    internal static class ParamsFactory
    {
        private static ParamsEngine engine;

        static ParamsFactory()
        {
            engine = new ParamsEngine();
        }

        public static IParams GetParams(Type paramsType)
        {
            return engine.GetParams( paramsType );
        }
    }
}
