/*
 * Shows parsed content in three grids. The header's tag/value pairs and the QSO records go on the
 * Parse tab, and the defects found go on the Bugs tab. A Run or Compile command, or newly loaded
 * content that differs, calls performDataView. That method fetches the action site and box from
 * the base class and rebuilds the header and QSO tables. performDefects then runs the engine's
 * Fight, applies license restrictions, reads the defectoscope into the bugs grid and selects the
 * Bugs tab. Each refresh replaces the grids' DataSource with newly built tables instead of editing
 * the old ones.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using ZENTALIO.Commands;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.EventLog;
using ZENTALIO.Properties;
using ZENTALIO.Forms;
using ZENTALIO.Classes;

namespace ZENTALIO.Views
{
  public partial class ParseViewControl : MemberDataViewControl
  {
    public ParseViewControl()
    {
      InitializeComponent();
      // Docking and the navigator text format are set only at run time, so the designer shows the
      // layout taken from resources.
      if (!DesignMode)
      {
        initialize();
      }
    }

    private void initialize()
    {
      xtraTabControl.Dock = DockStyle.Fill;
      splitContainerControl.Dock = DockStyle.Fill;

      gridControlHeader.Dock = DockStyle.Fill;
      gridControlQso.Dock = DockStyle.Fill;
      gridControlQso.EmbeddedNavigator.TextStringFormat = Resources.CabDataViewControl_NavTextStringFormat;
      gridControlBugs.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// These indexes select images in imageCollection, so they must follow the order in which the
    /// designer names its images.
    /// </summary>
    private static readonly int II_ERROR = 0;
    private static readonly int II_WARNING = 1;
    private static readonly int II_INFO = 2;

    private enum ParseViewPage
    {
      Bugs,
      Parse
    }

    /// <summary>
    /// Maps between the enum and the selected tab page. Reading or writing any other page or value
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private ParseViewPage viewPage
    {
      get
      {
        if( xtraTabControl.SelectedTabPage == xtraTabPageBugs )
        {
          return ParseViewPage.Bugs;
        }
        else if( xtraTabControl.SelectedTabPage == xtraTabPageParse )
        {
          return ParseViewPage.Parse;
        }
        else
        {
          throw new ArgumentOutOfRangeException("viewPage");
        }
      }
      set
      {
        switch( value )
        {
            case ParseViewPage.Bugs:
            xtraTabControl.SelectedTabPage = xtraTabPageBugs;
            break;
            case ParseViewPage.Parse:
            xtraTabControl.SelectedTabPage = xtraTabPageParse;
            break;
          default:
            throw new ArgumentOutOfRangeException("viewPage");
        }
      }
    }

    public override void ProcessCommand(Command command)
    {
      // The grids are rebuilt before the base class handles the same command.
      if( command.Kind == CommandKind.Run || command.Kind == CommandKind.Compile )
      {
        performDataView();
      }

      base.ProcessCommand(command);
    }

    public override void LoadContent(string content)
    {
      // The base call must come first because ContentChanged is read after it; unchanged content
      // leaves the grids as they are.
      base.LoadContent(content);

      if( ContentChanged )
      {
        performDataView();
      }
    }

    private void performDataView()
    {
      IActionSite actionSite = GetActionSite();
      IActionBox actionBox = GetActionBox(actionSite);

      // A null action box still yields empty header and QSO tables. performDefects then fetches
      // the site and box again and logs the missing box itself.
      gridControlHeader.DataSource = getHeaderTable(actionBox);
      gridControlQso.DataSource = getQsoTable(actionBox);

      performDefects();
    }

    private void performDefects()
    {
      // The wait cursor is disposed when the block exits, even if Fight or a later step throws.
      using( WaitCursor waitCursor = new WaitCursor() )
      {
        IActionSite actionSite = GetActionSite();
        IActionBox actionBox = GetActionBox(actionSite);
        if( actionBox != null )
        {
          ICustomActionEngine actionEngine = GetActionEngine(actionSite);
          if( actionEngine != null )
          {
            // Builds a Fight-mode, Draft-precision context, filtered by the site's category
            // filter.
            DefaultActionContext actionContext = DefaultActionContext.Create(ActionModeEnum.Fight, ActionPrecisionEnum.Draft, GetCategoryFilter(actionSite));

            actionEngine.Fight(actionBox, actionContext);

            // Restrictions are applied after Fight and before the defectoscope is read for
            // display.
            LicenseEngine.ApplyRestrictions(actionBox, actionSite);

            IDefectoscope defectoscope = actionEngine.GetDefectoscope(actionBox);

            // The Bugs tab is selected only on success. On either failure path an error is logged
            // and the bugs grid keeps its previous data.
            gridControlBugs.DataSource = getBugsTable(defectoscope);

            viewPage = ParseViewPage.Bugs;
          }
          else
          {
            Log.WriteError(Resources.MemberDataViewControl_UndefinedActionEngine);
          }
        }
        else
        {
          Log.WriteError(Resources.MemberDataViewControl_UndefinedActionBox);
        }
      }
    }

    private DataTable getHeaderTable(IActionBox actionBox)
    {
      // Two string columns and one row per header field, in the order GetFields returns them. A
      // null box gives zero rows.
      DataTable dataTable = new DataTable("header");

      dataTable.Columns.Add("tag", typeof(string));
      dataTable.Columns.Add("value", typeof(string));

      if( actionBox != null )
      {
        string[] fieldNames = actionBox.Header.GetFields();

        foreach( string fieldName in fieldNames )
        {
          DataRow dataRow = dataTable.NewRow();
          dataRow["tag"] = fieldName;
          dataRow["value"] = actionBox.Header.GetField(fieldName);
          dataTable.Rows.Add(dataRow);
        }
      }

      return dataTable;
    }

    private DataTable getQsoTable(IActionBox actionBox)
    {
      DataTable dataTable = new DataTable("qso");

      if( actionBox != null )
      {
        // Columns are created from the QSO field names, so the column set follows the data. Every
        // cell is stored as a string.
        string[] fieldNames = actionBox.QSO.GetFields();

        foreach( string fieldName in fieldNames )
        {
          dataTable.Columns.Add(fieldName, typeof(string));
        }

        foreach( IQSO qso in actionBox.QSO )
        {
          DataRow dataRow = dataTable.NewRow();
          foreach( string fieldName in fieldNames )
          {
            dataRow[fieldName] = qso.GetField(fieldName);
          }
          dataTable.Rows.Add(dataRow);
        }
      }
      return dataTable;
    }

    private DataTable getBugsTable(IDefectoscope defectoscope)
    {
      DataTable dataTable = new DataTable("bugs");

      // A null defectoscope returns a table with no columns.
      if( defectoscope != null )
      {
        IDefect[] defects = defectoscope.GetDefects();

        dataTable.Columns.Add("Priority", typeof(int));
        dataTable.Columns.Add("Message", typeof(string));
        dataTable.Columns.Add("Line", typeof(string));

        // Grid columns are bound to the table by name here, so these strings must match the
        // Columns.Add names above.
        gridColumnPriority.FieldName = "Priority";
        gridColumnMessage.FieldName = "Message";
        gridColumnLineNumber.FieldName = "Line";

        if( defects.Length > 0 )
        {
          foreach( IDefect defect in defects )
          {
            DataRow dataRow = dataTable.NewRow();
            dataRow[0] = getImageIndex(defect.Priority);
            dataRow[1] = defect.Text;
            // A line number of zero or less leaves the Line cell as DBNull, so that cell shows no
            // number.
            if( defect.LineNumber > 0 )
            {
              dataRow[2] = defect.LineNumber.ToString();
            }
            dataTable.Rows.Add(dataRow);
          }
        }
        else
        {
          // With no defects, one info-icon row carrying the resource message is shown and its Line
          // cell stays empty.
          DataRow emptyRow = dataTable.NewRow();
          emptyRow[0] = II_INFO;
          emptyRow[1] = Resources.Defect_KnownBugsNotFound;
          dataTable.Rows.Add(emptyRow);
        }
      }

      return dataTable;
    }

    /// <summary>
    /// Maps a defect priority to an index into imageCollection: 0 error icon, 1 warning icon, 2
    /// info icon. Critical and Information are mapped explicitly; any other priority passes through as its
    /// raw enum value, so that value must also be a valid image index.
    /// </summary>
    private int getImageIndex(DefectPriority priority)
    {
      switch( priority )
      {
        case DefectPriority.Critical:
          return II_ERROR;
        case DefectPriority.Information:
          return II_WARNING;
        default:
          // Other priorities pass through as their numeric value; for example, a priority whose
          // underlying value is 2 selects image index 2.
          return (int)priority;
      }
    }
  }
}
