/*
 * Runs a three-phase report pipeline (initialization, build, finalization) over the members of a
 * tournament item, times each phase with its own stopwatch, and renders the outcome as HTML.
 * RunAsync runs the phases in order on a BackgroundWorker; progress, cancellation and any
 * exception come back through the worker's events and are re-raised as ProgressChanged and
 * Completed. Initialization fills the Fighters list with one action box per member, so subclass
 * Build and Finalization overrides can work from it. Cancellation is checked before each phase and
 * after each member, and sets IsCancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Text;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Properties;

 
namespace ZENTALIO.Core.Action.Reporting
{
	public class Report : BaseActionSiteItem, IReport
	{
		#region Constructor

		public Report()
		{
			// A virtual call from the constructor: derived constructor bodies have not run yet, so
			// overrides can rely only on field initializers. The options field is already non-null
			// here because its initializer runs before this body.
			DefineOptions(options);
		}
		#endregion //Constructor

		#region Member Variables
		
		private bool isRestricted;
		private ReportOptions options = new ReportOptions();
		private ITournamentItem tournamentItem;
		private Fighters fighters;
		private Stopwatch stopwatchInitialization = new Stopwatch();
		private Stopwatch stopwatchBuild = new Stopwatch();
		private Stopwatch stopwatchFinalization = new Stopwatch();
		/// <summary>
		/// Invoked only from progressChangedHandler, so subscribers hear progress only when the
		/// report runs through RunAsync.
		/// </summary>
		private EventHandler<ProgressEventArgs> eventProgressChanged;
		/// <summary>
		/// Null until RunAsync. While null, FireProgressChanged does nothing and cancellation is
		/// never pending, so calling the Perform methods directly runs them silently and without
		/// cancellation.
		/// </summary>
		private BackgroundWorker bw;
		private bool isCancelled;
		/// <summary>
		/// Copied from the worker's completion result; it drives IsError and the body built by
		/// GetHtmlError.
		/// </summary>
		private Exception workerException;
		private EventHandler eventCompleted;
		private EventHandler eventAfterBuild;

		#endregion //Member Variables

		#region Properties

		public bool IsRestricted
		{
			get { return isRestricted;  }
			set { isRestricted = value; }
		}

		protected ReportOptions Options
		{
			get { return options; }
		}

		protected virtual void DefineOptions(ReportOptions options)
		{
		}

		public Stopwatch StopwatchInitialization
		{ 
			get { return stopwatchInitialization; } 
		}
		
		public Stopwatch StopwatchBuild
		{ 
			get { return stopwatchBuild; } 
		}
		
		public Stopwatch StopwatchFinalization
		{
			get { return stopwatchFinalization; } 
		}
		
		public ITournamentItem TournamentItem
		{
			get { return tournamentItem; }
			set { tournamentItem = value; }
		}

		#endregion //Properties

		#region Templates

		/// <summary>
		/// Maps a kind to its localized display string; any kind without a case falls back to the
		/// enum member's name.
		/// </summary>
		public static string GetKindName(ReportKind kind)
		{
			switch (kind)
			{
			case ReportKind.Members: return Resources.ReportKind_Members;
			case ReportKind.Scores:  return Resources.ReportKind_Scores;
			case ReportKind.ClubChamp: return Resources.ReportKind_ClubChamp;
			case ReportKind.MissingFiles: return Resources.ReportKind_MissingFiles;
			case ReportKind.Bugreport: return Resources.ReportKind_Bugreport;
			case ReportKind.Custom: return Resources.ReportKind_Custom;
			default: return kind.ToString();
			}
		}

		#endregion //Templates

		#region Helper Functions

		protected virtual string NAME_PATH_SEPARATOR
		{
			get { return " / "; }
		}
		
		/// <summary>
		/// For a group item, builds the path from the outermost group down. For example, group
		/// "Juniors" whose parent is group "Club" gives "Juniors" first, then "Club / Juniors". If
		/// every name is empty, it falls back to GetItemName.
		/// </summary>
		protected string GetFolderNamePath()
		{
			if (TournamentItem is CustomGroup)
			{
				string itemPath = string.Empty;

				// The walk stops at the first ancestor that is not a CustomGroup, including a null
				// parent.
				for (ITournamentItem ti = TournamentItem; (ti is CustomGroup); ti = ti.Parent)
				{
					if (!string.IsNullOrEmpty(itemPath))
						itemPath = NAME_PATH_SEPARATOR + itemPath;
					
					itemPath = ((CustomGroup)ti).Name + itemPath;
				}
				 
				if (string.IsNullOrEmpty(itemPath)) 
					itemPath = GetItemName();

				return itemPath;
			}

			if (TournamentItem is Members)
			{
				return Resources.Report_AllMembers;
			}

			if (TournamentItem is SWLMembers)
			{
				return Resources.Report_AllSWLMembers;
			}

			// Item types other than groups, Members and SWLMembers, and a null item, get no path.
			return string.Empty;
		}

		/// <summary>
		/// Returns an empty string for a null item or one without a name.
		/// </summary>
		protected string GetItemName()
		{
			if (TournamentItem is INamedObject)
				return ((INamedObject)TournamentItem).Name;

			return string.Empty;
		}

		
		#endregion //Helper Functions

		#region Action Objects

		/// <summary>
		/// Created on first access. Until then, GetInternalFighters returns null.
		/// </summary>
		protected Fighters Fighters
		{
			get
			{
				if (fighters == null)
				{
					fighters = new Fighters();
					return fighters;
				}

				return fighters;
			}
		}

		public Fighters GetInternalFighters()
		{
			return fighters;
		}

		protected virtual ICustomActionFactory GetActionFactory()
		{
			return Site.ActionFactory;
		}

		protected ICustomActionFactory ActionFactory
		{
			get { return GetActionFactory(); }
		}

		/// <summary>
		/// Each call asks the factory for a new engine; none is cached.
		/// </summary>
		protected virtual ICustomActionEngine GetActionEngine()
		{
			return ActionFactory.CreateActionEngine();
		}

		/// <summary>
		/// When the action box belongs to a member, the filter is built for that member's parent
		/// group rather than for the report's own item.
		/// </summary>
		protected virtual ICategoryFilter GetCategoryFilter(IActionBox actionBox)
		{
			if (actionBox.Environment.TournamentItem is CustomMember)
			{
				return ActionFactory.CreateCategoryFilter(((CustomMember)actionBox.Environment.TournamentItem).Parent);
			}

			return ActionFactory.CreateCategoryFilter(TournamentItem);
		}

		private IActionBox createActionBox(CustomMember member)
		{
			IActionBox actionBox = ActionFactory.CreateActionBox(member);

			return actionBox;
		}

		protected virtual CustomMember[] GetActionMembers()
		{
			CustomMember[] actionMembers = TournamentUtils.GetMembers(this.TournamentItem);
			return actionMembers;
		}

		/// <summary>
		/// Clearing first keeps a repeated initialization from duplicating entries. Members whose
		/// action box comes back null are skipped, and a cancellation stops the loop with the list
		/// partly filled.
		/// </summary>
		private void initializeFighters()
		{
			CustomMember[] actionMembers = GetActionMembers();
			this.Fighters.Clear();
			foreach (CustomMember member in actionMembers)
			{
				IActionBox actionBox = createActionBox(member);
				if (actionBox != null)
					this.Fighters.Add(actionBox);

				if (IsCancelationEnsure()) return;
			}
		}
		#endregion //Action Objects

		#region Event Firing
		
		#region ProgressChanged

		public event EventHandler<ProgressEventArgs> ProgressChanged
		{
			// Synchronized accessors lock on the instance, so handlers can be added and removed
			// from several threads without losing updates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { eventProgressChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { eventProgressChanged -= value; }
		}
		
		/// <summary>
		/// When running asynchronously, this is called on the worker thread. The worker marshals
		/// the value to progressChangedHandler, which raises ProgressChanged.
		/// </summary>
		protected void FireProgressChanged(int percent)
		{
			if (bw != null)
				bw.ReportProgress(percent);
		}

		/// <summary>
		/// Lets a ProgressMediator's change notifications feed into this report's progress.
		/// </summary>
		protected void HandleProgressChanged(object sender, EventArgs e)
		{
			if (sender is ProgressMediator)
				FireProgressChanged(((ProgressMediator)sender).Percent);
		}

		#endregion //ProgressChanged

		#endregion //Event Firing

		#region From IReport

		public void PerformInitialization()
		{
			// Reports 0% before the cancellation check, so listeners see a start even if the run
			// is cancelled at once.
			FireProgressChanged(0);
			if (IsCancelationEnsure()) return;
			
			stopwatchInitialization.Reset();
			stopwatchInitialization.Start();
			Initialization();
			stopwatchInitialization.Stop();
		}
		
		protected virtual void Initialization() 
		{
			initializeFighters();
		}
		
		public void PerformBuild()
		{
			if (IsCancelationEnsure()) return;
			
			stopwatchBuild.Reset();
			stopwatchBuild.Start();
			Build();
			// AfterBuild handlers run inside the build timing, so their time counts toward
			// StopwatchBuild. They run on the worker thread when started by RunAsync.
			FireAfterBuild();
			stopwatchBuild.Stop();
		}

		protected virtual void Build()
		{
		}

		public void PerformFinalization()
		{
			if (IsCancelationEnsure()) return;
			
			stopwatchFinalization.Reset();
			stopwatchFinalization.Start();
			Finalization();
			stopwatchFinalization.Stop();
			
			// 100% is reported only when finalization actually ran, not after a cancellation.
			FireProgressChanged(100);
		}
		
		protected virtual void Finalization()
		{
		}
		#endregion //From IR

		#region Import/Export

		public virtual string GetText()
		{
			return this.GetType().FullName;
		}

		/// <summary>
		/// The prologue, body and epilogue are joined with line breaks. The prologue opens html and
		/// body, and the epilogue closes them.
		/// </summary>
		public virtual string GetHtml()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine(GetHtmlPrologue());
			html.AppendLine(GetHtmlBody());
			html.AppendLine(GetHtmlEpilogue());
			return html.ToString();
		}

		public virtual string GetHtmlProcessing()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine(GetHtmlPrologue());
			html.AppendLine(GetHtmlProcessingBody());
			html.AppendLine(GetHtmlEpilogue());
			return html.ToString();
		}

		public virtual string GetHtmlCancelled()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine(GetHtmlPrologue());
			html.AppendLine(GetHtmlCancelledBody());
			html.AppendLine(GetHtmlEpilogue());
			return html.ToString();
		}

		public virtual string GetHtmlError()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine(GetHtmlPrologue());
			// With no stored exception, the error body falls back to a generic message.
			html.AppendLine(GetHtmlErrorBody(workerException));
			html.AppendLine(GetHtmlEpilogue());
			return html.ToString();
		}
		
		protected virtual string GetHtmlPrologue()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine("<html>");
			html.AppendLine(" <head>");
			html.AppendLine("  <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
			html.AppendLine("  <style type=\"text/css\">");
			html.AppendLine("    h1 {");
			html.AppendLine("      font-size: 90%;");
			html.AppendLine("      font-weight: normal;");
			html.AppendLine("      font-family: Tahoma, Helvetica, Arial;");
			html.AppendLine("      margin-bottom: -10px;");
			html.AppendLine("    }");
			html.AppendLine("    table {");
			html.AppendLine("      border: 1px solid #800;");
			html.AppendLine("      border-collapse: collapse;");
			html.AppendLine("      font-size: 80%;");
			html.AppendLine("      font-family: Tahoma, Helvetica, Arial;");
			html.AppendLine("    }");
			html.AppendLine("    th {");
			html.AppendLine("      font-weight: normal;");
			html.AppendLine("      background: #eee;");
			html.AppendLine("    }");
			html.AppendLine("    td, th {");
			html.AppendLine("      border: 1px solid #800;");
			html.AppendLine("      padding: 4px;");
			html.AppendLine("    }");
			html.AppendLine("    .value {");
			html.AppendLine("      text-align: center;");
			html.AppendLine("    }");
			html.AppendLine("  </style>");
			html.AppendLine(" </head>");
			html.AppendLine("<body>");
			return html.ToString();
		}
		
		protected virtual string GetHtmlEpilogue()
		{
			return "</body>\r\n</html>";
		}

		/// <summary>
		/// HTML очета.
		/// </summary>
		protected virtual string GetHtmlBody()
		{
			return string.Format("<h1>{0}</h1>", this.GetType().FullName);
		}
		
		protected virtual string GetHtmlProcessingBody()
		{
			return string.Format("<h1>{0}</h1>", Resources.Report_Txt_Processing);
		}

		protected virtual string GetHtmlCancelledBody()
		{
			return string.Format("<h1>{0}</h1>", Resources.Report_Txt_Cancelled);
		}

		/// <summary>
		/// The exception message is inserted into the HTML as it stands.
		/// </summary>
		protected virtual string GetHtmlErrorBody(Exception e)
		{
			if (e == null) return "<h1>Unknown error</h1>";
			return string.Format("<h1>{0}<br><br>{1}</h1>",	Resources.Report_Txt_Error, e.Message);
		}

		#endregion //Import/Export

		#region Custom group

		/// <summary>
		/// Returns null when no condition type is configured. Activator.CreateInstance needs a
		/// public parameterless constructor on that type, and a type that does not implement the
		/// interface raises ArgumentException.
		/// </summary>
		protected virtual IReportGroupCondition CreateCustomGroupCondition()
		{
			Type type = GetCustomGroupConditionType();
			if (type != null)
			{
				if (typeof(IReportGroupCondition).IsAssignableFrom(type))
					return (IReportGroupCondition)Activator.CreateInstance(type);
				
				throw new ArgumentException(
					string.Format("Type '{0}' must be assignable from IReportGroupCondition",
					type.FullName));
			}
			
			return null;
		}
		
		protected virtual Type GetCustomGroupConditionType()
		{
			// Without a factory there is no custom condition type, so no condition is created.
			if (this.ActionFactory == null) return null;
			return this.ActionFactory.CustomGroupConditionType;
		}
		
		/// <summary>
		/// Collects distinct, non-empty values across all items and sorts them with the default
		/// string comparison. For example, items yielding {"B","A"} and {"A",""} give {"A","B"}.
		/// </summary>
		protected string[] GetGroupValues(IEnumerable items, IReportGroupCondition condition)
		{
			List<string> list = new List<string>();
			foreach (object item in items)
			{
				string[] values = condition.GetValues(item);
				
				if (values != null)
				{
					for (int i = 0; i < values.Length; i++)
					{
						if (!string.IsNullOrEmpty(values[i])
							&& !list.Contains(values[i]))
						{
							list.Add(values[i]);
						}
					}
				}
			}
			
			list.Sort();
			return list.ToArray();
		}

		/// <summary>
		/// Selects the items whose value list contains the given value exactly, using Array.IndexOf
		/// equality, and keeps them in their original order.
		/// </summary>
		protected object[] GetGroupItems(IEnumerable items, IReportGroupCondition condition, string value)
		{
			List<object> itemsList = new List<object>();
			foreach (object item in items)
			{
				string[] values = condition.GetValues(item);
				
				if (values != null && Array.IndexOf(values, value) >= 0)
				{
					itemsList.Add(item);
				}
			}
			
			return itemsList.ToArray();
		}

		#endregion //Custom group

		#region Background processor

		#region From IR

		/// <summary>
		/// A new worker is created on every call, and bw is pointed at it, so the cancellation and
		/// busy checks follow the latest run.
		/// </summary>
		public void RunAsync()
		{
			bw = new BackgroundWorker();
			bw.DoWork += new DoWorkEventHandler(doWorkHandler);
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
			bw.ProgressChanged += new ProgressChangedEventHandler(progressChangedHandler);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerCompletedHandler);
			
			// Completion and progress events are raised on the synchronization context captured
			// here, if there is one, rather than on the worker thread.
			bw.RunWorkerAsync();
		}

		public void CancelAsync()
		{
			if (bw == null) return;
			
			bw.CancelAsync();
		}

		public bool IsBusy
		{
			get { return bw != null && bw.IsBusy; }
		}
		
		protected bool IsCancellationPending
		{
			get { return bw != null && bw.CancellationPending; }
		}
		
		public bool IsCancelled
		{
			get { return isCancelled; }
			protected set { isCancelled = value; }
		}
		
		public bool IsError
		{
			get { return (workerException != null); }
		}

		/// <summary>
		/// The single cancellation checkpoint used by each phase and by the member loop. Once
		/// cancellation is pending, it latches IsCancelled to true.
		/// </summary>
		protected bool IsCancelationEnsure()
		{
			if (IsCancellationPending)
			{
				IsCancelled = true;
				return true;
			}

			return false;
		}
		
		public event EventHandler Completed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { eventCompleted += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { eventCompleted -= value; }
		}
		
		protected void FireCompleted()
		{
			if (eventCompleted != null)
				eventCompleted(this, EventArgs.Empty);
		}
		
		public event EventHandler AfterBuild
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { eventAfterBuild += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { eventAfterBuild -= value; }
		}
		
		protected void FireAfterBuild()
		{
			if (eventAfterBuild != null)
				eventAfterBuild(this, EventArgs.Empty);
		}

		#endregion //From IR
		
		#region Job
		
		/// <summary>
		/// Each phase checks cancellation first, so after a cancel the remaining phases return at
		/// once. An exception thrown here reaches workerCompletedHandler as e.Error.
		/// </summary>
		private void doWorkHandler(object sender, DoWorkEventArgs e)
		{
			PerformInitialization();
			PerformBuild();
			PerformFinalization();
			
			// Setting e.Cancel makes the worker report Cancelled in its completion arguments.
			e.Cancel = IsCancelled;
		}
		
		private void progressChangedHandler(object sender, ProgressChangedEventArgs e)
		{
			if (eventProgressChanged != null)
				eventProgressChanged(this, new ProgressEventArgs(e.ProgressPercentage));
		}
		
		/// <summary>
		/// State is updated before Completed fires, so handlers can read IsError and IsCancelled to
		/// choose GetHtmlError, GetHtmlCancelled or GetHtml.
		/// </summary>
		private void workerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
		{
			workerException = e.Error;
			isCancelled = e.Cancelled;
			FireCompleted();
		}

		#endregion //Job

		#endregion //Background processor
	}
}
