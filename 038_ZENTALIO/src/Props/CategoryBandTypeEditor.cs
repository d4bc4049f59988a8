/*
 * Lets a property grid edit a CategoryBands value in a drop-down. When the grid supplies a context
 * and an editor service, a CategoryBandEditor is loaded with the current value, shown, and its
 * value returned once the drop-down closes.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using ZENTALIO.Core.Action;

namespace ZENTALIO.Props
{
    /// <summary>
    /// Edits a group's category bands in a drop-down of band check boxes.
    /// </summary>
    public class CategoryBandTypeEditor : UITypeEditor
    {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && provider != null)
			{
				IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null)
				{
					using (CategoryBandEditor editor = new CategoryBandEditor())
					{
						editor.SetValue((CategoryBands)value);
						editor.EditorService = edSvc;
						// DropDownControl blocks until the drop-down closes, so GetValue reads the
						// final choice before the using block disposes the editor.
						edSvc.DropDownControl(editor);
						return editor.GetValue();
					}
				}
			}
            return base.EditValue(context, provider, value);
		}

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return context != null ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
        }
    }
}
