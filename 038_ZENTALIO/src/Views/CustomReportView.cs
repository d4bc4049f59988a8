/*
 * Serves as the base form for report windows, which take their identity from a ReportDescriptor
 * and close themselves when a command concerns that report's tournament item. SetDescriptor has to
 * be called before Identity is read, because Identity calls GetIdentity on the stored descriptor.
 * The explicit ICustomView members pass straight through to the form's own MdiParent and
 * FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Win32;

namespace ZENTALIO.Views
{
	public class CustomReportView : ZENTALIO.Views.CustomView, ZENTALIO.Views.ICustomReportView, ZENTALIO.Views.ICustomView
	{
		private global::System.ComponentModel.IContainer components;

		private Core.Action.Reporting.ReportDescriptor descriptor;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new global::System.Drawing.Size(486, 302);
			base.Name = "CustomReportView";
			this.Text = "CustomReportView";
			base.ResumeLayout(false);
		}

		public CustomReportView()
		{
			this.InitializeComponent();
		}

		public static string GetIdentity(Core.Action.Reporting.ReportDescriptor descriptor)
		{
			return descriptor.GetIdentity();
		}

		public override string Identity
		{
			get
			{
				return ZENTALIO.Views.CustomReportView.GetIdentity(this.descriptor);
			}
		}

		public virtual void SetDescriptor(Core.Action.Reporting.ReportDescriptor descriptor)
		{
			this.descriptor = descriptor;
		}

		protected Core.Action.Reporting.ReportDescriptor Descriptor
		{
			get
			{
				return this.descriptor;
			}
		}

		public override void ProcessCommand(ZENTALIO.Commands.Command command)
		{
			// With no descriptor set, the close check is skipped and the command goes to the base
			// handler.
			if (this.descriptor != null && CustomTournamentItemView.IsNeedClose(command, this.descriptor.TournamentItem))
			{
				// When the view is force-closed, the base handler never receives the command.
				this.ForcedClose();
			}
			else
			{
				base.ProcessCommand(command);
			}
		}

		System.Windows.Forms.Form ZENTALIO.Views.ICustomView.MdiParent
		{
			get
			{
				return this.MdiParent;
			}
			set
			{
				this.MdiParent = value;
			}
		}

		event FormClosedEventHandler ZENTALIO.Views.ICustomView.FormClosed
		{
			add { this.FormClosed += value; }
			remove { this.FormClosed -= value; }
		}
	}
}
