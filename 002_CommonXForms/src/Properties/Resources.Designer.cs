namespace Common.XForms.Properties
{
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Common.XForms.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static System.Drawing.Bitmap error_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error_32", resourceCulture); }
		}

		internal static System.Drawing.Bitmap error_safe_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("error_safe_32", resourceCulture); }
		}

		internal static string ExceptionHandleForm_InnerExceptionUnavailable
		{
			get { return ResourceManager.GetString("ExceptionHandleForm_InnerExceptionUnavailable", resourceCulture); }
		}

		internal static string ExceptionHandleForm_SaveDlg_Filter
		{
			get { return ResourceManager.GetString("ExceptionHandleForm_SaveDlg_Filter", resourceCulture); }
		}

		internal static string ExceptionHandleForm_SaveDlg_Title
		{
			get { return ResourceManager.GetString("ExceptionHandleForm_SaveDlg_Title", resourceCulture); }
		}

		internal static string FormValidator_InvalidValues
		{
			get { return ResourceManager.GetString("FormValidator_InvalidValues", resourceCulture); }
		}

		internal static System.Drawing.Bitmap help_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help_16", resourceCulture); }
		}

		internal static System.Drawing.Bitmap help_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help_32", resourceCulture); }
		}

		internal static System.Drawing.Bitmap information_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("information_32", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonAbort_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonAbort_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonCancel_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonCancel_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonDetailL_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonDetailL_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonDetailR_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonDetailR_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonIgnore_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonIgnore_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonNo_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonNo_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonOk_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonOk_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonRetry_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonRetry_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_buttonYes_Text
		{
			get { return ResourceManager.GetString("MessageDialogForm_buttonYes_Text", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Attention
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Attention", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Confirmation
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Confirmation", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Error
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Error", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Information
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Information", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Message
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Message", resourceCulture); }
		}

		internal static string MessageDialogForm_Text_Warning
		{
			get { return ResourceManager.GetString("MessageDialogForm_Text_Warning", resourceCulture); }
		}

		internal static string ObjectPropertiesForm_ReadOnly
		{
			get { return ResourceManager.GetString("ObjectPropertiesForm_ReadOnly", resourceCulture); }
		}

		internal static System.Drawing.Bitmap question_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("question_32", resourceCulture); }
		}

		internal static System.Drawing.Bitmap stop_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop_32", resourceCulture); }
		}

		internal static System.Drawing.Bitmap stop_hand_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop_hand_32", resourceCulture); }
		}

		internal static System.Drawing.Bitmap warning_16
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("warning_16", resourceCulture); }
		}

		internal static System.Drawing.Bitmap warning_32
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("warning_32", resourceCulture); }
		}
	}
}
