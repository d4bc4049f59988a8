using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Licenses;
using Common;
using ZENTALIO.Core.Refbook;
using System.ComponentModel;

namespace ZENTALIO.Forms
{
	public class QTHLocator : BaseDialogForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCalculate;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.CheckEdit checkEditLocatorA;
		private DevExpress.XtraEditors.LabelControl labelLongitudeA;
		private DevExpress.XtraEditors.TextEdit textEditLongitudeA;
		private DevExpress.XtraEditors.CheckEdit checkEditCoordinatesA;
		private DevExpress.XtraEditors.TextEdit textEditLocatorA;
		private DevExpress.XtraEditors.TextEdit textEditAzimuth;
		private DevExpress.XtraEditors.LabelControl labelAzimuth;
		private DevExpress.XtraEditors.TextEdit textEditDistance;
		private DevExpress.XtraEditors.LabelControl labelDistance;
		private DevExpress.XtraEditors.LabelControl labelLatitudeA;
		private DevExpress.XtraEditors.TextEdit textEditLatitudeA;
		private DevExpress.XtraEditors.LabelControl labelLatitudeB;
		private DevExpress.XtraEditors.TextEdit textEditLatitudeB;
		private DevExpress.XtraEditors.LabelControl labelLongitudeB;
		private DevExpress.XtraEditors.TextEdit textEditLongitudeB;
		private DevExpress.XtraEditors.CheckEdit checkEditCoordinatesB;
		private DevExpress.XtraEditors.TextEdit textEditLocatorB;
		private DevExpress.XtraEditors.CheckEdit checkEditLocatorB;
		private DevExpress.XtraEditors.TextEdit textEditLatLongA;
		private DevExpress.XtraEditors.TextEdit textEditLatLongB;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QTHLocator));
			this.simpleButtonCalculate = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.textEditLatLongA = new DevExpress.XtraEditors.TextEdit();
			this.labelLatitudeA = new DevExpress.XtraEditors.LabelControl();
			this.textEditLatitudeA = new DevExpress.XtraEditors.TextEdit();
			this.labelLongitudeA = new DevExpress.XtraEditors.LabelControl();
			this.textEditLongitudeA = new DevExpress.XtraEditors.TextEdit();
			this.checkEditCoordinatesA = new DevExpress.XtraEditors.CheckEdit();
			this.textEditLocatorA = new DevExpress.XtraEditors.TextEdit();
			this.checkEditLocatorA = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.textEditLatLongB = new DevExpress.XtraEditors.TextEdit();
			this.labelLatitudeB = new DevExpress.XtraEditors.LabelControl();
			this.textEditLatitudeB = new DevExpress.XtraEditors.TextEdit();
			this.labelLongitudeB = new DevExpress.XtraEditors.LabelControl();
			this.textEditLongitudeB = new DevExpress.XtraEditors.TextEdit();
			this.checkEditCoordinatesB = new DevExpress.XtraEditors.CheckEdit();
			this.textEditLocatorB = new DevExpress.XtraEditors.TextEdit();
			this.checkEditLocatorB = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.textEditAzimuth = new DevExpress.XtraEditors.TextEdit();
			this.labelAzimuth = new DevExpress.XtraEditors.LabelControl();
			this.textEditDistance = new DevExpress.XtraEditors.TextEdit();
			this.labelDistance = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatLongA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatitudeA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLongitudeA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCoordinatesA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLocatorA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLocatorA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatLongB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatitudeB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLongitudeB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCoordinatesB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLocatorB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLocatorB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditAzimuth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistance.Properties)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.simpleButtonCalculate, "simpleButtonCalculate");
			this.simpleButtonCalculate.Name = "simpleButtonCalculate";
			this.simpleButtonCalculate.Click += new System.EventHandler(this.simpleButtonCalculate_Click);
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			this.groupControl1.Controls.Add(this.textEditLatLongA);
			this.groupControl1.Controls.Add(this.labelLatitudeA);
			this.groupControl1.Controls.Add(this.textEditLatitudeA);
			this.groupControl1.Controls.Add(this.labelLongitudeA);
			this.groupControl1.Controls.Add(this.textEditLongitudeA);
			this.groupControl1.Controls.Add(this.checkEditCoordinatesA);
			this.groupControl1.Controls.Add(this.textEditLocatorA);
			this.groupControl1.Controls.Add(this.checkEditLocatorA);
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			resources.ApplyResources(this.textEditLatLongA, "textEditLatLongA");
			this.textEditLatLongA.Name = "textEditLatLongA";
			this.textEditLatLongA.Properties.ReadOnly = true;
			resources.ApplyResources(this.labelLatitudeA, "labelLatitudeA");
			this.labelLatitudeA.Name = "labelLatitudeA";
			resources.ApplyResources(this.textEditLatitudeA, "textEditLatitudeA");
			this.textEditLatitudeA.Name = "textEditLatitudeA";
			this.textEditLatitudeA.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.labelLongitudeA, "labelLongitudeA");
			this.labelLongitudeA.Name = "labelLongitudeA";
			resources.ApplyResources(this.textEditLongitudeA, "textEditLongitudeA");
			this.textEditLongitudeA.Name = "textEditLongitudeA";
			this.textEditLongitudeA.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.checkEditCoordinatesA, "checkEditCoordinatesA");
			this.checkEditCoordinatesA.Name = "checkEditCoordinatesA";
			this.checkEditCoordinatesA.Properties.Caption = resources.GetString("checkEditCoordinatesA.Properties.Caption");
			this.checkEditCoordinatesA.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditCoordinatesA.Properties.RadioGroupIndex = 1;
			this.checkEditCoordinatesA.TabStop = false;
			resources.ApplyResources(this.textEditLocatorA, "textEditLocatorA");
			this.textEditLocatorA.Name = "textEditLocatorA";
			this.textEditLocatorA.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.checkEditLocatorA, "checkEditLocatorA");
			this.checkEditLocatorA.Name = "checkEditLocatorA";
			this.checkEditLocatorA.Properties.Caption = resources.GetString("checkEditLocatorA.Properties.Caption");
			this.checkEditLocatorA.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditLocatorA.Properties.RadioGroupIndex = 1;
			this.groupControl2.Controls.Add(this.textEditLatLongB);
			this.groupControl2.Controls.Add(this.labelLatitudeB);
			this.groupControl2.Controls.Add(this.textEditLatitudeB);
			this.groupControl2.Controls.Add(this.labelLongitudeB);
			this.groupControl2.Controls.Add(this.textEditLongitudeB);
			this.groupControl2.Controls.Add(this.checkEditCoordinatesB);
			this.groupControl2.Controls.Add(this.textEditLocatorB);
			this.groupControl2.Controls.Add(this.checkEditLocatorB);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			resources.ApplyResources(this.textEditLatLongB, "textEditLatLongB");
			this.textEditLatLongB.Name = "textEditLatLongB";
			this.textEditLatLongB.Properties.ReadOnly = true;
			resources.ApplyResources(this.labelLatitudeB, "labelLatitudeB");
			this.labelLatitudeB.Name = "labelLatitudeB";
			resources.ApplyResources(this.textEditLatitudeB, "textEditLatitudeB");
			this.textEditLatitudeB.Name = "textEditLatitudeB";
			this.textEditLatitudeB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.labelLongitudeB, "labelLongitudeB");
			this.labelLongitudeB.Name = "labelLongitudeB";
			resources.ApplyResources(this.textEditLongitudeB, "textEditLongitudeB");
			this.textEditLongitudeB.Name = "textEditLongitudeB";
			this.textEditLongitudeB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.checkEditCoordinatesB, "checkEditCoordinatesB");
			this.checkEditCoordinatesB.Name = "checkEditCoordinatesB";
			this.checkEditCoordinatesB.Properties.Caption = resources.GetString("checkEditCoordinatesB.Properties.Caption");
			this.checkEditCoordinatesB.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditCoordinatesB.Properties.RadioGroupIndex = 1;
			this.checkEditCoordinatesB.TabStop = false;
			resources.ApplyResources(this.textEditLocatorB, "textEditLocatorB");
			this.textEditLocatorB.Name = "textEditLocatorB";
			this.textEditLocatorB.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingHandler);
			resources.ApplyResources(this.checkEditLocatorB, "checkEditLocatorB");
			this.checkEditLocatorB.Name = "checkEditLocatorB";
			this.checkEditLocatorB.Properties.Caption = resources.GetString("checkEditLocatorB.Properties.Caption");
			this.checkEditLocatorB.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEditLocatorB.Properties.RadioGroupIndex = 1;
			this.groupControl3.Controls.Add(this.textEditAzimuth);
			this.groupControl3.Controls.Add(this.labelAzimuth);
			this.groupControl3.Controls.Add(this.textEditDistance);
			this.groupControl3.Controls.Add(this.labelDistance);
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Name = "groupControl3";
			resources.ApplyResources(this.textEditAzimuth, "textEditAzimuth");
			this.textEditAzimuth.Name = "textEditAzimuth";
			this.textEditAzimuth.Properties.ReadOnly = true;
			resources.ApplyResources(this.labelAzimuth, "labelAzimuth");
			this.labelAzimuth.Name = "labelAzimuth";
			resources.ApplyResources(this.textEditDistance, "textEditDistance");
			this.textEditDistance.Name = "textEditDistance";
			this.textEditDistance.Properties.ReadOnly = true;
			resources.ApplyResources(this.labelDistance, "labelDistance");
			this.labelDistance.Name = "labelDistance";
			this.AcceptButton = this.simpleButtonCalculate;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonClose;
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.simpleButtonCalculate);
			this.Name = "QTHLocator";
			this.ShowIcon = false;
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatLongA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatitudeA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLongitudeA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCoordinatesA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLocatorA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLocatorA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatLongB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLatitudeB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLongitudeB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditCoordinatesB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLocatorB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLocatorB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditAzimuth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistance.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		public QTHLocator()
		{
			InitializeComponent();
		}

		protected override void ReadSettings(Common.Registry.IRegistryKey key)
		{
			base.ReadSettings(key);
			textEditLocatorA.Text = key.ReadString("LocatorA", textEditLocatorA.Text);
			textEditLocatorB.Text = key.ReadString("LocatorB", textEditLocatorB.Text);			
		}

		protected override void WriteSettings(Common.Registry.IRegistryKey key)
		{
			base.WriteSettings(key);
			key.WriteString("LocatorA", textEditLocatorA.Text);
			key.WriteString("LocatorB", textEditLocatorB.Text);			
		}

		private void simpleButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void simpleButtonCalculate_Click(object sender, System.EventArgs e)
		{
			if (acceptValues())
			{
				calculate();
			}
		}

		private bool acceptValues()
		{
			if (!Validator.ValidateControls())
			{
				Validator.Show();
				return false;
			}
			return true;
		}

		private void calculate()
		{
			QTHPoint point1 = new QTHPoint();
			QTHPoint point2 = new QTHPoint();

			textEditLatLongA.Text = String.Empty;
			if (checkEditLocatorA.Checked)
			{
				point1.Locator = textEditLocatorA.Text;
			}
			else
			{
				point1.Coordinates = new Coordinates((double)Common.Utils.SafeParseDecimal(textEditLongitudeA.Text), (double)Common.Utils.SafeParseDecimal(textEditLatitudeA.Text));
				textEditLocatorA.Text = point1.Locator;
			}
			if (!point1.IsEmpty())
			{
				textEditLongitudeA.Text = point1.Coordinates.Longitude.ToString("#.####");
				textEditLatitudeA.Text = point1.Coordinates.Latitude.ToString("#.####");
				textEditLatLongA.Text = point1.Coordinates.ToString();
			}
			else
			{
				textEditLongitudeA.Text = String.Empty;
				textEditLatitudeA.Text = String.Empty;
				textEditLatLongA.Text = String.Empty;
			}

			textEditLatLongB.Text = String.Empty;
			if (checkEditLocatorB.Checked)
			{
				point2.Locator = textEditLocatorB.Text;
			}
			else
			{
				point2.Coordinates = new Coordinates((double)Common.Utils.SafeParseDecimal(textEditLongitudeB.Text), (double)Common.Utils.SafeParseDecimal(textEditLatitudeB.Text));
				textEditLocatorB.Text = point2.Locator;
			}
			if (!point2.IsEmpty())
			{
				textEditLongitudeB.Text = point2.Coordinates.Longitude.ToString("#.####");
				textEditLatitudeB.Text = point2.Coordinates.Latitude.ToString("#.####");
				textEditLatLongB.Text = point2.Coordinates.ToString();
			}
			else
			{
				textEditLongitudeB.Text = String.Empty;
				textEditLatitudeB.Text = String.Empty;
				textEditLatLongB.Text = String.Empty;
			}

			if (!point1.IsEmpty() && !point2.IsEmpty())
			{
				textEditDistance.Text = point1.Distance(point2).ToString("#");
				textEditAzimuth.Text = point1.Azimuth(point2).ToString("#");
			}
			else
			{
				textEditDistance.Text = String.Empty;
				textEditAzimuth.Text = String.Empty;
			}
		}
		private void ValidatingHandler(object sender, CancelEventArgs e)
		{
			Common.Utils.PrepareDecimalString(textEditLongitudeA.Text);
			Common.Utils.PrepareDecimalString(textEditLatitudeA.Text);
			Common.Utils.PrepareDecimalString(textEditLongitudeB.Text);
			Common.Utils.PrepareDecimalString(textEditLatitudeB.Text);

			Validator.Clear();

			if (checkEditLocatorA.Checked)
			{
				if (!Common.Utils.IsEmpty(textEditLocatorA.Text))
				{
					Validator.CheckControl(textEditLocatorA,
						!ZENTALIO.Core.Refbook.QTHLocator.Utils.IsValidLocator(textEditLocatorA.Text),
						ZENTALIO.Properties.Resources.QTHLocator_InvalidLocator);
				}
			}
			else if (checkEditCoordinatesA.Checked)
			{
				Validator.CheckControl(textEditLongitudeA, !Common.Utils.IsValidDecimal(textEditLongitudeA.Text),
					ZENTALIO.Properties.Resources.QTHLocator_InvalidFloatValue);
				Validator.CheckControl(textEditLatitudeA, !Common.Utils.IsValidDecimal(textEditLatitudeA.Text),
					ZENTALIO.Properties.Resources.QTHLocator_InvalidFloatValue);
			}

			if (checkEditLocatorB.Checked)
			{
				if (!Common.Utils.IsEmpty(textEditLocatorB.Text))
				{
					Validator.CheckControl(textEditLocatorB, 
						!ZENTALIO.Core.Refbook.QTHLocator.Utils.IsValidLocator(textEditLocatorB.Text),
						ZENTALIO.Properties.Resources.QTHLocator_InvalidLocator);
				}
			}
			else if (checkEditCoordinatesB.Checked)
			{
				Validator.CheckControl(textEditLongitudeB, !Common.Utils.IsValidDecimal(textEditLongitudeB.Text),
					ZENTALIO.Properties.Resources.QTHLocator_InvalidFloatValue);
				Validator.CheckControl(textEditLatitudeB, !Common.Utils.IsValidDecimal(textEditLatitudeB.Text),
					ZENTALIO.Properties.Resources.QTHLocator_InvalidFloatValue);
			}
		}
	}
}
