/*
 * Gives a CategoryModes property a drop-down editor in a property grid, showing a
 * CategoryModeEditor seeded with the current value and returning its value once the drop-down
 * closes.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace ZENTALIO.Props
{
    public class CategoryModeTypeEditor : UITypeEditor
    {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && provider != null)
			{
				IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					CategoryModeEditor editor = new CategoryModeEditor();
					// The incoming value is cast directly, so the edited property must hold a
					// CategoryModes.
					editor.SetValue((Core.Action.CategoryModes)value);
					editor.EditorService = edSvc;
                    // DropDownControl blocks until the drop-down closes, so GetValue afterwards
                    // reads the final choice.
                    edSvc.DropDownControl(editor);
					edSvc = null;
					Core.Action.CategoryModes result = editor.GetValue(); 
					editor.Dispose();
					return result;
				}
			}
            // Without a context or editor service the base editor returns the value unchanged.
            return base.EditValue (context, provider, value);
		}

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
			{
                return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
        }
    }
}
