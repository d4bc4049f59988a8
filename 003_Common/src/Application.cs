/*
 * Keeps one process-wide BaseApplication: Run creates it from a type by reflection and starts it,
 * and Exit and DoEvents forward to that same instance.
 */
using System;
using System.Windows.Forms;
 
namespace Common
{
    public static class Application
    {
        static private BaseApplication appliction;
        static public BaseApplication Instance
        {
           get { return appliction; }
        }

        static public void Run(Type applicationType, string[] args)
        {
            // The type needs a public parameterless constructor; a type that is not a
            // BaseApplication yields null, and Run then starts nothing.
            appliction = Activator.CreateInstance(applicationType) as BaseApplication;
            if (appliction != null)
                appliction.Run(args);
        }

        static public void Exit()
        {
            appliction.Exit();
        }

        static public void DoEvents()
        {
            appliction.DoEvents();
        }
    }
}
