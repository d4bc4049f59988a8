/*
 * Windows Forms application shell: Run sets up visual styles and UI-thread event hooks, then asks
 * overridable factory methods for the registry, forms manager, help provider factory and main
 * form, and then blocks in the message loop. Subclasses customise it by overriding the Create
 * methods and the OnThreadException and OnThreadExit hooks. The created objects are exposed
 * through read-only properties, which stay null until Run has assigned them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Common.Registry;
using Common.Help;
using Common.Exceptions;

namespace Common
{
    public class CustomApplication : BaseApplication
    {
        private IFormsManager formsManager;
        private ICustomRegistry registry;
        private IHelpProviderFactory helpProviderFactory;
        private Form mainForm;

        protected override void Initialize(string[] args)
        {
            base.Initialize(args);
            // Must run before any window is created, because SetCompatibleTextRenderingDefault is
            // only allowed before the first window exists.
            InitializeVisualStyles();
            InitializeEventHandlers();
        }

        protected virtual void InitializeVisualStyles()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        }

        protected virtual void InitializeEventHandlers()
        {
            // With a ThreadException handler attached, Windows Forms passes unhandled UI-thread
            // exceptions to it instead of showing its default error dialog; the default
            // OnThreadException does nothing with them.
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(threadExceptionHandler);
            System.Windows.Forms.Application.ThreadExit += new EventHandler(threadExitHandler);            
        }

        private void threadExitHandler(object sender, EventArgs e)
        {
            OnThreadExit(e);
        }

        protected virtual void OnThreadExit(EventArgs e)
        {
        }

        private void threadExceptionHandler(object sender, ThreadExceptionEventArgs t)
        {
            OnThreadException(t);
        }

        protected virtual void OnThreadException(ThreadExceptionEventArgs t)
        {
        }

        protected virtual IFormsManager CreateFormsManager()
        {
            return new CustomFormsManager();
        }

        protected virtual ICustomRegistry CreateRegistry()
        {
            // Registry and help support are off by default; override these to supply them, or
            // Registry and HelpProviderFactory stay null.
            return null;
        }

        protected virtual IHelpProviderFactory CreateHelpProviderFactory()
        {
            return null;
        }

        protected virtual Form CreateMainForm()
        {
            return new Form();
        }

        public IFormsManager FormsManager
        {
            get { return formsManager; }
        }

        public ICustomRegistry Registry
        {
            get { return registry;  }
        }

        public IHelpProviderFactory HelpProviderFactory
        {
            get {  return helpProviderFactory; }
        }

        public Form MainForm
        {
            get { return mainForm; }
        }

        public override void Run(string[] args)
        {
            base.Run(args);

            Initialize(args);

            // Creation order matters: the registry comes first, so a CreateFormsManager or
            // CreateMainForm override can read Registry, and the main form comes last and can use
            // all three.
            registry = CreateRegistry();
            formsManager = CreateFormsManager();
            helpProviderFactory = CreateHelpProviderFactory();
            mainForm = CreateMainForm();
            // With a main form, the loop ends when that form closes; if CreateMainForm returns
            // null, the loop runs until Exit is called.
            if (mainForm != null)
                System.Windows.Forms.Application.Run(mainForm);
            else
                System.Windows.Forms.Application.Run();
        }

        public override void Exit()
        {
            System.Windows.Forms.Application.Exit();
        }

        public override void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
