/*
 * Opens MDI child views for files, tournament items and reports, keeping at most one open view per
 * identity in a static dictionary. A second request with the same identity activates the existing
 * view. A new view is wired to drop its entry when closed, given its subject, parented, shown and
 * then stored under its own Identity.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.Views
{
	public class ViewFactory
	{
		private static Dictionary<string, ICustomView> dictView = new Dictionary<string, ICustomView>();

		public static ICustomView OpenFileView(string fileName, Form mdiParent)
		{
			ICustomView view = null;
			// Reuse works only if CustomFileView.GetIdentity(fileName) equals the Identity the new
			// view reports when stored below; otherwise every call opens another view.
			if (dictView.TryGetValue(CustomFileView.GetIdentity(fileName), out view))
			{
				view.Activate();
			}
			else
			{
				ICustomFileView fileView = createFileView(fileName);
				// If the created view is not an ICustomView, nothing is shown or stored and null
				// is returned.
				if (fileView is ICustomView)
				{
					view = (ICustomView)fileView;
					view.FormClosed += new FormClosedEventHandler(handleViewClosed);
					if (view is ICustomFileView)
					{
						((ICustomFileView)view).SetFileName(fileName);
					}
					view.MdiParent = mdiParent;
					view.Show();
					dictView[view.Identity] = view;
				}
			}
			return view;
		}

		private static ICustomFileView createFileView(string fileName)
		{
			FileInfo info = new FileInfo(fileName);
			// Existence is checked once, at open time; a missing path gets a FileNotFoundView.
			if (info.Exists)
			{
				return new FileView();
			}
			return new FileNotFoundView();
		}

		public static ICustomView OpenTournamentItemView(ITournamentItem item, Form mdiParent)
		{
			ICustomView view = null;
			if (dictView.TryGetValue(CustomTournamentItemView.GetIdentity(item), out view))
			{
				view.Activate();
			}
			else
			{
				view = createTournamentItemView(item);
				view.FormClosed += new FormClosedEventHandler(handleViewClosed);
				if (view is ICustomTournamentItemView)
				{
					((ICustomTournamentItemView)view).SetTournamentItem(item);
				}
				view.MdiParent = mdiParent;
				view.Show();
				dictView[view.Identity] = view;
			}
			return view;
		}

		private static ICustomTournamentItemView createTournamentItemView(ITournamentItem item)
		{
			if (item is CustomMember)
			{
				return new MemberView();
			}
			else if (item is Note)
			{
				return new NoteView();
			}
			else if (item is ModuleFileAssembly)
			{
				return new ModuleFileAssemblyView();
			}
			// An item of any other type throws before any view is created or stored.
			throw new System.ArgumentOutOfRangeException("item");
		}

		private static void handleViewClosed(object sender, FormClosedEventArgs e)
		{
			CustomView view = sender as CustomView;
			if (view != null)
			{
				// Removal by the closed view's Identity is what lets the next open for that
				// subject create a fresh view.
				dictView.Remove(view.Identity);
			}
		}

		public static ICustomView OpenReportView(ReportDescriptor descriptor, Form mdiParent)
		{
			ICustomView view = null;
			if (dictView.TryGetValue(CustomReportView.GetIdentity(descriptor), out view))
			{
				view.Activate();
				// Unlike files and items, a reused report view is handed the new descriptor after
				// activation.
				if (view is ICustomReportView)
				{
					((ICustomReportView)view).SetDescriptor(descriptor);
				}
			}
			else
			{
				view = createReportView(descriptor);
				view.FormClosed += new FormClosedEventHandler(handleViewClosed);
				if (view is ICustomReportView)
				{
					((ICustomReportView)view).SetDescriptor(descriptor);
				}
				view.MdiParent = mdiParent;
				view.Show();
				dictView[view.Identity] = view;
			}
			return view;
		}

		private static ICustomReportView createReportView(ReportDescriptor descriptor)
		{
			return new ReportView();
		}
	}
}
