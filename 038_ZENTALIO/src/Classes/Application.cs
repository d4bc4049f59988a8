/*
 * Supplies the CustomApplication base with the program's forms manager, main form, registry and
 * help factory through its factory overrides. Each exception passed to OnThreadException goes to a
 * handler chosen by the interface it implements. After the base initialization runs, the command
 * line is scanned for a culture switch. Settings are created and loaded on the first read of
 * Settings, and are saved at thread exit only if they were read.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;

using Common.XForms;

using ZENTALIO.ApplicationSettings;
using ZENTALIO.Forms;

namespace ZENTALIO.Classes
{
	public class Application : CustomApplication
	{
		protected override Common.IFormsManager CreateFormsManager()
		{
			return new FormsManager();
		}
		
		protected override Form CreateMainForm()
		{
			return new MainForm();
		}

		protected override Common.Registry.ICustomRegistry CreateRegistry()
		{
			return new Registry();
		}

		protected override Common.Help.IHelpProviderFactory CreateHelpProviderFactory()
		{
			return new ZENTALIO.Forms.HelpProviderFactory();
		}

		protected override void OnThreadException(ThreadExceptionEventArgs t)
		{
			// Tested in this order, so an exception that implements both interfaces is shown as a
			// plain warning.
			if (t.Exception is Common.Exceptions.IGuidedException)
			{
				handleGuidedException(t.Exception);
			}
			else if (t.Exception is Common.Exceptions.IGuidedInternalException)
			{
				handleGuidedInternalException(t.Exception);
			}
			else
			{
				handleSystemException(t.Exception);
			}
		}

		private void handleGuidedException(Exception e)
		{
			Common.XForms.Dialog.WarningDlg(e.Message);
		}

		private void handleGuidedInternalException(Exception e)
		{
			ExceptionInternalHandleForm.Open(e);
		}

		private void handleSystemException(Exception e)
		{
			// Starts at Cancel so that only an Abort returned by the report dialog ends the
			// program below; if the dialog throws, Exit runs in the catch instead.
			DialogResult result = DialogResult.Cancel;
			try
			{
				ExceptionHandleForm dlg = new ExceptionHandleForm();
				dlg.ExecutingAssembly = Assembly.GetExecutingAssembly();
				result = dlg.Execute(e);
			}
			catch (Exception ex)
			{
				try
				{
					// Falls back to a bare message box when the report dialog itself fails; the
					// finally still exits if showing that box throws too.
					MessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
				    // Emergensy exit
                    Exit();
				}
			}
			if (result == DialogResult.Abort)
            {
			    // Emergensy exit
                Exit();
			}
		}

		protected override void Initialize(string[] args)
		{
			base.Initialize(args);
			this.processArgs(args);
		}

        private void processArgs(string[] args)
        {
			string arg;
			for (int i = 0; i < args.Length; i++)
			{
				// Lower-casing makes the switch case-insensitive: "-CULTURE de-DE" sets both
				// cultures to de-DE, while a "-culture" given as the last argument, with no value
				// after it, is ignored.
				arg = args[i].ToLower();
				switch (arg)
				{
					case "-culture":
						if (i+1 < args.Length)
						{
							this.trySetCurrentCulture(args[i+1]);
						}
						break;
				}
			}
        }

        private void trySetCurrentCulture(string culture)
        {
			try
			{
				// Building the CultureInfo first means an unknown name throws before either thread
				// culture changes; the message box names the rejected value.
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(culture);
				Thread.CurrentThread.CurrentCulture = ci;
				Thread.CurrentThread.CurrentUICulture = ci;
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("'{0}': {1}", culture, ex.Message));
			}
        }

		private AppSettings m_settings;

		public AppSettings Settings
		{
			get
			{
				if (m_settings == null)
				{
					m_settings = new AppSettings();
					m_settings.Load();
				}
				return m_settings;
			}
		}
		protected override void OnThreadExit(EventArgs e)
		{
			// Only settings that were read, and therefore loaded, are written back.
			if (m_settings != null)
			{
				m_settings.Save();
			}
			base.OnThreadExit(e);
		}
	}
}
