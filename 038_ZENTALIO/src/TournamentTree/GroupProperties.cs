/*
 * Property-grid wrapper over a tournament Group that reads and writes the group's fields directly.
 * Name, Description and Tag raise Changed only when the new value differs, and Folder is
 * read-only. Setting category bands or modes always raises Changed and also broadcasts a
 * CategoryFilterChanged command.
 */
using System;
using System.ComponentModel;

using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Props;
using ZENTALIO.Commands;
using ZENTALIO.Core.Action;

namespace ZENTALIO.TournamentTree {
  public class GroupProperties : CustomNodeProperties {
    Group group {
      get {
        return (Group)Target;
      }
    }

    [Editor(typeof(CategoryBandTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public CategoryBands CategoryBands {
      get {
        return group.CategoryBands;
      }
      set {
        // There is no equality check here, so assigning the same value still raises both
        // notifications.
        group.CategoryBands = value;
        RaiseChanged();
        raiseFilterChanged();
      }
    }

    [Editor(typeof(CategoryModeTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public CategoryModes CategoryModes {
      get {
        return group.CategoryModes;
      }
      set {
        group.CategoryModes = value;
        RaiseChanged();
        raiseFilterChanged();
      }
    }

    public string Name {
      get {
        return group.Name;
      }
      set {
        if(!group.Name.Equals(value)) {
          group.Name = value;
          RaiseChanged();
        }
      }
    }

    public string Folder {
      get {
        return group.Folder;
      }
    }

    public string Description {
      get {
        return group.Description;
      }
      set {
        if(!group.Description.Equals(value)) {
          group.Description = value;
          RaiseChanged();
        }
      }
    }

    public string Tag {
      get {
        return group.Tag;
      }
      set {
        if(!group.Tag.Equals(value)) {
          group.Tag = value;
          RaiseChanged();
        }
      }
    }

    /// <summary>
    /// Sends the command obtained for CategoryFilterChanged through Dispatcher.ProcessBroadcast.
    /// </summary>
    void raiseFilterChanged() {
      Dispatcher.ProcessBroadcast(Command.GetCommand(CommandKind.CategoryFilterChanged));
    }
  }
}
