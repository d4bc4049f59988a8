using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace ZENTALIO.Forms
{
	/// <summary>
	/// Helpers the forms share: the home page and the rows of a grid.
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// The program's site, as the core writes it into the setup files it saves.
		/// </summary>
		private const string HOMEPAGE_URL = "http://studio.example";

		public static void OpenHomepage()
		{
			Open(HOMEPAGE_URL);
		}

		/// <summary>
		/// Opens an address, a file or a folder through the platform's opener; on Unix that is
		/// xdg-open, which Mono's shell execute doesn't reach.
		/// </summary>
		public static void Open(string target)
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
				Process.Start("xdg-open", "\"" + target + "\"");
			else
				Process.Start(target);
		}

		public static bool GridViewMouseInRow(GridView view)
		{
			return view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition)).InRow;
		}

		public static DataRow GridViewCurrentDataRow(GridView view)
		{
			return view.GetDataRow(view.FocusedRowHandle);
		}
	}
}
