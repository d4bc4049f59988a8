/*
 * Displays a module's assembly file. SetTournamentItem accepts only ModuleFileAssembly items, and
 * LoadControls fills the labels from a repository descriptor found by that item's file name. When
 * the file exists in the assemblies directory, the version read from it is added to the assembly
 * name.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using ZENTALIO.Repository;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Action;
using Common;

namespace ZENTALIO.Views {
  public partial class ModuleFileAssemblyView : CustomTournamentItemView {
    public ModuleFileAssemblyView() {
      InitializeComponent();
    }

    private ModuleFileAssembly moduleAssembly => (ModuleFileAssembly)TournamentItem;
    private IAssemblyItem m_assemblyDescriptor;
    /// <summary>
    /// The descriptor is looked up once and cached. When the repository has no entry for the file,
    /// a new AssemblyItem is used instead, so later reads of its Name, Url and other fields have an
    /// object to read from.
    /// </summary>
    private IAssemblyItem assemblyDescriptor => m_assemblyDescriptor ?? (m_assemblyDescriptor = RepositoryAssemblies.Items.GetAssemblyItemByFileName(moduleAssembly.File) ?? new AssemblyItem());

    public override void SetTournamentItem( ITournamentItem item ) {
      if(!(item is ModuleFileAssembly)) throw new ArgumentException();
      base.SetTournamentItem( item );
    }
    protected override void LoadControls() {
      labelControlName.Text = assemblyDescriptor.Name;
      string filePath = Path.Combine( ActionActivator.GetAssembliesDirectoryPath(), moduleAssembly.File );
      Assembly assembly = null;
      // If the file is absent, the assembly name is shown without a version.
      if ( File.Exists( filePath ) )
        assembly = Assembly.LoadFrom( filePath );
      if ( assembly != null ) {
        var version = new AssemblyInfoHelper( assembly ).Version;
        labelControlAssemblyName.Text = $"{assemblyDescriptor.AssemblyName}  {version}";
      } else
        labelControlAssemblyName.Text = assemblyDescriptor.AssemblyName;

      // A null or empty Url hides the link instead of showing its designer text.
      if (!string.IsNullOrEmpty(assemblyDescriptor.Url)) {
        linkLabelUrl.Text = assemblyDescriptor.Url;
        linkLabelUrl.Visible = true;
      }
      else
        linkLabelUrl.Visible = false;

      labelControlDescription.Text = assemblyDescriptor.Description;

      Text = ZENTALIO.Core.Project.Module.GetKindName( ModuleKindEnum.Assembly );
    }

    private void linkLabelUrl_Click( object sender, EventArgs e ) {
      System.Diagnostics.Process.Start( assemblyDescriptor.Url );
    }
  }
}
