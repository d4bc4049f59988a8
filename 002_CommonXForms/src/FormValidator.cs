/*
 * Tracks validation errors for the controls of one container through a DXErrorProvider, and counts
 * a control as invalid while its error text is non-empty. CheckControl keeps only the first
 * failing rule per control until a different control is checked. ValidateControls raises each
 * control's Validating handlers through reflection, stops as soon as one cancels, and then reports
 * whether any error text remains. ToString and Show list the remaining messages under a header.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Reflection;
using Common.XForms.Properties;

namespace Common.XForms {
	public class FormValidator {
		private List<Control> allControls {
			get{
				// The control list comes from the provider's container control and is built only
				// once, on first use.
				if(formControls == null) {
					formControls = new ControlIterator(this.errorProvider.ContainerControl);
				}
				return formControls.Controls;
			}
		}
		private DXErrorProvider errorProvider;
		private Control lastValidated = null;
		private bool lastFired = false;
		private ControlIterator formControls = null;

		public FormValidator(DXErrorProvider provider) {
			errorProvider = provider;
		}
		
		private bool isInvalidControl(Control c) {
			return (errorProvider.GetError(c).Length > 0);
		}
		private bool errorsExists() {
			bool exists = false;
			foreach(Control c in allControls) {
				if(isInvalidControl(c)) {
					exists = true;
					break;
				}
			}
			return exists;
		}

		public bool IsValid() {
			return !errorsExists();
		}
		public void Clear() {
			clearErrors();
			Reset();
		}
		private void clearErrors() {
			// ClearErrors is non-public, so it is found by reflection. If it is not found, the
			// errors stay, but Clear still resets the check state.
			MethodInfo m = errorProvider.GetType().GetMethod("ClearErrors", BindingFlags.NonPublic | BindingFlags.Instance);
			if(m != null) {
				m.Invoke(errorProvider, new Object[]{ false });
			}
		}

		public void Reset() {
			lastValidated = null;
			lastFired = false;
		}
		/// <summary>
		/// Say a handler calls CheckControl(c, empty, "Required") and then CheckControl(c, tooLong,
		/// "Too long"). If the control is empty, "Required" is set and the second call is ignored.
		/// If it is not empty, the error is cleared and the second rule is tested.
		/// </summary>
		public void CheckControl(Control c, bool expr, string text) {
			if(lastValidated != c) {
				lastValidated = c;
				lastFired = false;
			}
			if(!lastFired) {
				if(expr) {
					errorProvider.SetError(c, text);
					lastFired = true;
				} else {
					errorProvider.SetError(c, String.Empty);
				}
			}
		}
		public void ApproveControl(Control c) {
			errorProvider.SetError(c, String.Empty);
		}

		public bool ValidateControls() {
			// Reset comes first so that a check left over from an earlier run does not suppress
			// the first rule of the next control.
			Reset();
			CancelEventArgs expr = new CancelEventArgs(); 
			foreach(Control c in allControls) {
				MethodInfo m =  c.GetType().GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
				// One CancelEventArgs is shared across all controls. Once a handler sets Cancel,
				// the loop stops and any controls after it keep their previous error text.
				m.Invoke(c, new Object[] { expr });
				if(expr.Cancel) {
					break;
				}
			}
			return IsValid();
		}

		public override string ToString() {
			// Produces the header, then one "- message" line for each control that still has error
			// text.
			StringBuilderEx sb = new StringBuilderEx(Resources.FormValidator_InvalidValues);
			sb.AppendLine(String.Empty);
			foreach(Control c in allControls) {
				if (isInvalidControl(c)) {
					sb.AppendLine("- {0}", errorProvider.GetError(c));
				}
			}
			return sb.ToString();
		}
		public void Show() {
			Dialog.WarningDlg(ToString());
		}
	}
}
