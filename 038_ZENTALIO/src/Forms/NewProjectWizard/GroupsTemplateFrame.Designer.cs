namespace ZENTALIO.Forms.NewProjectWizard
{
    partial class GroupsTemplateFrame
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupsTemplateFrame));
            this.memoEditGroupsTemplate = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlGroupsTemplateToolTip = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditGroupsTemplate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditGroupsTemplate
            // 
            resources.ApplyResources(this.memoEditGroupsTemplate, "memoEditGroupsTemplate");
            this.memoEditGroupsTemplate.BackgroundImage = null;
            this.memoEditGroupsTemplate.EditValue = null;
            this.memoEditGroupsTemplate.Name = "memoEditGroupsTemplate";
            this.memoEditGroupsTemplate.Properties.AccessibleDescription = null;
            this.memoEditGroupsTemplate.Properties.AccessibleName = null;
            // 
            // labelControlGroupsTemplateToolTip
            // 
            this.labelControlGroupsTemplateToolTip.AccessibleDescription = null;
            this.labelControlGroupsTemplateToolTip.AccessibleName = null;
            resources.ApplyResources(this.labelControlGroupsTemplateToolTip, "labelControlGroupsTemplateToolTip");
            this.labelControlGroupsTemplateToolTip.Appearance.Options.UseTextOptions = true;
            this.labelControlGroupsTemplateToolTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlGroupsTemplateToolTip.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlGroupsTemplateToolTip.Name = "labelControlGroupsTemplateToolTip";
            // 
            // GroupsTemplateFrame
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelControlGroupsTemplateToolTip);
            this.Controls.Add(this.memoEditGroupsTemplate);
            this.Font = null;
            this.Name = "GroupsTemplateFrame";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditGroupsTemplate.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memoEditGroupsTemplate;
        private DevExpress.XtraEditors.LabelControl labelControlGroupsTemplateToolTip;

    }
}
