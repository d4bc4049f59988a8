/*
 * Base form for the program's views, linking each view to a properties adapter, the message
 * dispatcher and the command dispatcher. At construction a subclass names its adapter type through
 * GetPropertiesType; an instance is created and its Changed event routed to PropertiesChanged.
 * Loading runs LoadControls and then registers the view for commands; entering sends an activate
 * message, and closing sends an inactivate message and unregisters. ProcessCommand acts on Close
 * and InvalidateViewProperties and ignores other kinds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZENTALIO.Core.Base;
using ZENTALIO.Props;
using ZENTALIO.Commands;
using ZENTALIO.Classes;

namespace ZENTALIO.Views
{
    public class CustomView : XtraForm, ICustomView, IPropertiesProvider, ICommandProcessor
    {	private System.ComponentModel.IContainer components;
        private ICustomProperties properties;
        private bool forcedClose = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
        	this.SuspendLayout();
        	// 
        	// CustomView
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(486, 302);
        	this.Name = "CustomView";
        	this.Text = "CustomView";
        	this.ResumeLayout(false);
        }

        public CustomView()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // This runs from the base constructor, before any subclass constructor body, so
                // GetPropertiesType and GetProperties overrides must not rely on fields a subclass
                // sets there.
                createProperties();
            }
        }

        private void createProperties()
        {
            properties = this.GetProperties();
            if (properties != null)
            {
                // The lambda drops sender and args, so PropertiesChanged overrides learn only that
                // something changed.
                properties.Changed += (s, e) => PropertiesChanged();
            }
        }

        protected virtual ICustomProperties GetProperties()
        {
            Type propertiesType = this.GetPropertiesType();
            // A null type or one not implementing ICustomProperties leaves the view without an
            // adapter; Activator.CreateInstance needs a public parameterless constructor and
            // throws otherwise.
            if (propertiesType != null && typeof(ICustomProperties).IsAssignableFrom(propertiesType))
            {
                return (ICustomProperties) Activator.CreateInstance(propertiesType);
            }
            return null;
        }

        public virtual ICustomProperties PropertiesAdapter
        {
            get { return this.properties; }
        }

        protected virtual Type GetPropertiesType()
        {
            return null;
        }

        public virtual string Identity
        {
            get
            {
                // A new GUID on each read means two reads never match; a subclass needing a stable
                // identity has to override this.
                return Guid.NewGuid().ToString();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Sent each time focus enters the form, so listeners can get repeated activate
            // messages for the same view.
            this.InvalidateViewProperties();
        }

        protected void InvalidateViewProperties()
        {
            Messages.Dispatcher.SendActivateMessage(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Both steps follow base.OnClosed, so Closed event handlers still run while the view
            // is registered.
            Messages.Dispatcher.SendInactivateMessage(this);
            Commands.Dispatcher.Unregister(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                LoadControls();
                // Registration follows LoadControls, so commands cannot reach the view before its
                // controls are loaded.
                Commands.Dispatcher.Register(this);
            }
        }

        protected bool IsForcedClose()
        {
            return this.forcedClose;
        }

        protected void ForcedClose()
        {
            // Set before Close so closing handlers can check IsForcedClose; nothing here resets
            // it.
            this.forcedClose = true;
            this.Close();
        }

        protected virtual void PropertiesChanged()
        {}

        protected virtual void LoadControls()
        {}

        /// <summary>
        /// These explicit members forward ICustomView calls to the Form members of the same name.
        /// </summary>
        System.Windows.Forms.Form ICustomView.MdiParent
        {
            get { return this.MdiParent; }
            set { this.MdiParent = value; }
        }

        event FormClosedEventHandler ICustomView.FormClosed
        {
            add { this.FormClosed += value; }
            remove { this.FormClosed -= value; }
        }

        void ICustomView.Activate()
        {
            this.Activate();
        }

        void ICustomView.Show()
        {
            this.Show();
        }

        public virtual bool IsSupportCommand(CommandKind kind)
        {
            // Accepts every kind, while the base ProcessCommand acts only on two of them.
            return true;
        }

        public virtual void ProcessCommand(Command command)
        {
            if (command.Kind == CommandKind.Close)
            {
                // Goes through the normal closing path, so unless a closing handler cancels it,
                // OnClosed then sends the inactivate message and unregisters.
                this.Close();
                return;
            }
            if(command.Kind == CommandKind.InvalidateViewProperties)
            {
                this.InvalidateViewProperties();
                return;
            }
        }
    }
}
