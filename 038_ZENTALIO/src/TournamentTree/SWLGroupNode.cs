/*
 * Tree node for an SWL group, labeled with the group's name and edited through SWLGroupProperties.
 * Groups that exist in storage get separate collapsed and expanded images (2 and 3), and the
 * others get the single image 11.
 */
using System;

using Common;
using Common.Win32;
using ZENTALIO.Messages;

using ZENTALIO.Core;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.Commands;
using ZENTALIO.Props;
using ZENTALIO.Wizards;
using ZENTALIO.Licensing;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree {
  public class SWLGroupNode : CustomNode {
    public SWLGroupNode(SWLGroup value, ObserverControl observer)
      : base(value, observer) {
    }

    protected override Type GetPropertiesType() {
      return typeof(SWLGroupProperties);
    }

    public new SWLGroup Target {
      get {
        return (SWLGroup)base.Target;
      }
    }

    protected override void Update() {
      base.Update();
      if(Target == null) {
        return;
      }
      Text = Target.Name;
      if(TournamentStorage.ItemExists(Target)) {
        CollapsedImageIndex = 2;
        ExpandedImageIndex = 3;
      } else {
        SetImageIndex(11);
      }
    }

    /// <summary>
    /// Nodes of the same type use the base ordering. Otherwise a node whose target is an SWLGroup
    /// sorts before one whose target is an SWLMember (-1). Every other mixed pair returns 1, e.g. a
    /// member compared against a group also gives 1, keeping groups first.
    /// </summary>
    protected override int DefaultComparison(System.Windows.Forms.TreeNode x, System.Windows.Forms.TreeNode y) {
      if(x.GetType().Equals(y.GetType())) {
        return base.DefaultComparison(x, y);
      }
      if(((CustomNode)x).Target is SWLGroup && ((CustomNode)y).Target is SWLMember) {
        return -1;
      }
      return 1;
    }
  }
}
