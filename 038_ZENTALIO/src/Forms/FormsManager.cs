/*
 * Forms manager that, when constructed, reads look-and-feel settings from the forms registry key
 * and applies them.
 */
namespace ZENTALIO.Forms
{
    using System.Windows.Forms;

    using Common;
    using Common.XForms;
    using ZENTALIO.Classes;
    using ZENTALIO.Properties;

    public class FormsManager : CustomFormsManager
    {
        public FormsManager()
        {
            initLookAndFeel();
        }

        private void initLookAndFeel()
        {
            // The using block disposes the key once the settings are read and applied.
            using ( var key = Engine.Registry.GetFormsKey() )
            {
                var lafa = new LookAndFeelAdapter();

                lafa.ReadFrom( key );
                lafa.Apply();
            }
        }
    }
}
