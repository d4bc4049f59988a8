/*
 * Defines a tree node for a tournament's notes folder and a small wrapper that pairs a member with
 * its action box. NotesNode is flagged as a system node. On each Update, once its target is set,
 * it replaces the caption with the notes-folder resource text and sets a fixed image. MemberBox
 * exposes the callsign, the member id and a readable folder path, each falling back to an empty
 * value when its source is null.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;

using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree { 
    #region NotesNode

    public class NotesNode : CustomNode {

        public NotesNode(Notes value, ObserverControl observer)
            : base(value, observer) {
        }  // NotesNode

        protected override Type GetPropertiesType() {
            return typeof(NotesProperties);
        } // GetPropertiesType

        /// <summary>
        /// Casts the base target to Notes; a target of any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private Notes Target {
            get {
                return (Notes)base.Target;
            }
        } // Target

        //---------------------------------------------------------------

        protected override bool GetIsSystem() { // +
            return true;
        } // GetIsSystem

        protected override void Update() { // v
            // The base update runs first, so the caption and image set here replace any it
            // assigned.
            base.Update();
            if(this.Target != null) {
                this.Text = Resources.TournamentObserver_FolderNotes;
                this.SetImageIndex(8);
            } // if
        } // Update
    } // NotesNode

    #endregion

    internal class MemberBox {
        private CustomMember member;
        private IActionBox actionBox;

        public MemberBox(CustomMember member, IActionBox actionBox) {
            this.member = member;
            this.actionBox = actionBox;
        } // Constructor

        protected CustomMember Member {
            get {
                return this.member;
            }
        } // Member

        protected IActionBox ActionBox {
            get {
                return this.actionBox;
            }
        } // ActionBox

        //---------------------------------------------------------------

        public string Callsign {
            get {
                if(this.actionBox == null) {
                    return string.Empty;
                }
                return this.actionBox.Callsign;
            }
        } // Callsign

        public Guid ItemUid {
            get {
                if(this.member == null) {
                    return Guid.Empty;
                }
                return this.member.Uid;
            }
        } // ItemUid

        /// <summary>
        /// Joins the path segments from TournamentUtils with " / ", so {"Round 1", "Group A"}
        /// becomes "Round 1 / Group A"; an empty path gives an empty string.
        /// </summary>
        public string GetMemberFolderName() {
            string[] results = TournamentUtils.GetMemberPath(this.member);
            if(results.Length > 0) {
                return string.Join(" / ", results);
            } // if
            return string.Empty;
        } // GetMemberFolderName

        //---------------------------------------------------------------
    }
}
