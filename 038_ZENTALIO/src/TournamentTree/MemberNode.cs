/*
 * Tree node for a tournament Member that can always be opened and is edited through
 * MemberProperties. On each update it shows the member's callsign. It uses image index 4 when
 * TournamentStorage reports the member as existing, and index 10 otherwise.
 */
using System;

using Common;
using Common.Win32;
using ZENTALIO.Messages;

using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.Commands;
using ZENTALIO.Props;
using ZENTALIO.Wizards;
using ZENTALIO.Licensing;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree {
  public class MemberNode : CustomNode {
    public MemberNode(Member value, ObserverControl observer) : base(value, observer) {
    }

    protected override Type GetPropertiesType() {
      return typeof(MemberProperties);
    }

    public new Member Target {
      get {
        return (Member)base.Target;
      }
    }

    protected override bool GetCanOpen() {
      return true;
    }

    protected override void Update() {
      base.Update();
      // base.Update runs first; with no target, the node's text and image are left as they were.
      if(Target == null) {
        return;
      }
      Text = Target.Callsign;
      if(TournamentStorage.ItemExists(Target)) {
        SetImageIndex(4);
      } else {
        SetImageIndex(10);
      }
    }
  }
}
