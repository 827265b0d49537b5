namespace ForbrugsConnect
{
    partial class SystemSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControlRegnskabTyper = new DevExpress.XtraGrid.GridControl();
            this.gridViewRegnskabTyper = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRegnskabType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForbrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpForbrug = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colForbrugKorrektion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpForbrugKorrektion = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAarsafregning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpAarsafregning = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAarsafregningKorrektion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpAarsafregningKorrektion = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStraksAfregning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpStraksAfregning = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemSearchLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblFordelingsType = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveSettings = new DevExpress.XtraEditors.SimpleButton();
            this.lblFunktion = new DevExpress.XtraEditors.LabelControl();
            this.lblNoteTypeBilleder = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControlInfo = new DevExpress.XtraEditors.PanelControl();
            this.searchLookUpFordelingsType = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpNoteTypeBilleder = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpFunktion = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMeddelelse = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpForbrug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpForbrugKorrektion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpAarsafregning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpAarsafregningKorrektion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpStraksAfregning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInfo)).BeginInit();
            this.panelControlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpFordelingsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpNoteTypeBilleder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpFunktion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeddelelse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlRegnskabTyper
            // 
            this.gridControlRegnskabTyper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRegnskabTyper.Location = new System.Drawing.Point(3, 163);
            this.gridControlRegnskabTyper.MainView = this.gridViewRegnskabTyper;
            this.gridControlRegnskabTyper.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.gridControlRegnskabTyper.Name = "gridControlRegnskabTyper";
            this.gridControlRegnskabTyper.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoSearchLookUpForbrug,
            this.repoSearchLookUpForbrugKorrektion,
            this.repoSearchLookUpAarsafregning,
            this.repoSearchLookUpAarsafregningKorrektion,
            this.repositoryItemSearchLookUpEdit1,
            this.repoSearchLookUpStraksAfregning});
            this.gridControlRegnskabTyper.Size = new System.Drawing.Size(946, 565);
            this.gridControlRegnskabTyper.TabIndex = 8;
            this.gridControlRegnskabTyper.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRegnskabTyper});
            // 
            // gridViewRegnskabTyper
            // 
            this.gridViewRegnskabTyper.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegnskabType,
            this.colForbrug,
            this.colForbrugKorrektion,
            this.colAarsafregning,
            this.colAarsafregningKorrektion,
            this.colStraksAfregning});
            this.gridViewRegnskabTyper.GridControl = this.gridControlRegnskabTyper;
            this.gridViewRegnskabTyper.Name = "gridViewRegnskabTyper";
            this.gridViewRegnskabTyper.OptionsView.ShowFooter = true;
            this.gridViewRegnskabTyper.OptionsView.ShowGroupPanel = false;
            this.gridViewRegnskabTyper.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridViewRegnskabTyper_InvalidRowException);
            this.gridViewRegnskabTyper.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridViewRegnskabTyper_ValidateRow);
            // 
            // colRegnskabType
            // 
            this.colRegnskabType.Caption = "RegnskabType";
            this.colRegnskabType.FieldName = "RegnskabTypeTekst";
            this.colRegnskabType.Name = "colRegnskabType";
            this.colRegnskabType.Visible = true;
            this.colRegnskabType.VisibleIndex = 0;
            // 
            // colForbrug
            // 
            this.colForbrug.Caption = "Forbrug";
            this.colForbrug.ColumnEdit = this.repoSearchLookUpForbrug;
            this.colForbrug.FieldName = "NoteTypeForbrugId";
            this.colForbrug.Name = "colForbrug";
            this.colForbrug.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colForbrug.Visible = true;
            this.colForbrug.VisibleIndex = 1;
            // 
            // repoSearchLookUpForbrug
            // 
            this.repoSearchLookUpForbrug.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.repoSearchLookUpForbrug.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repoSearchLookUpForbrug.Name = "repoSearchLookUpForbrug";
            this.repoSearchLookUpForbrug.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.repoSearchLookUpForbrug.EditValueChanged += new System.EventHandler(this.RepoSearchLookUpForbrug_EditValueChanged);
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colForbrugKorrektion
            // 
            this.colForbrugKorrektion.Caption = "ForbrugKorrektion";
            this.colForbrugKorrektion.ColumnEdit = this.repoSearchLookUpForbrugKorrektion;
            this.colForbrugKorrektion.FieldName = "NoteTypeForbrugKorrektionId";
            this.colForbrugKorrektion.Name = "colForbrugKorrektion";
            this.colForbrugKorrektion.Visible = true;
            this.colForbrugKorrektion.VisibleIndex = 2;
            // 
            // repoSearchLookUpForbrugKorrektion
            // 
            this.repoSearchLookUpForbrugKorrektion.AutoHeight = false;
            this.repoSearchLookUpForbrugKorrektion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoSearchLookUpForbrugKorrektion.Name = "repoSearchLookUpForbrugKorrektion";
            this.repoSearchLookUpForbrugKorrektion.PopupView = this.gridView1;
            this.repoSearchLookUpForbrugKorrektion.EditValueChanged += new System.EventHandler(this.RepoSearchLookUpForbrugKorrektion_EditValueChanged);
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colAarsafregning
            // 
            this.colAarsafregning.Caption = "Årsafregning";
            this.colAarsafregning.ColumnEdit = this.repoSearchLookUpAarsafregning;
            this.colAarsafregning.FieldName = "NoteTypeAarsafregningId";
            this.colAarsafregning.Name = "colAarsafregning";
            this.colAarsafregning.Visible = true;
            this.colAarsafregning.VisibleIndex = 3;
            // 
            // repoSearchLookUpAarsafregning
            // 
            this.repoSearchLookUpAarsafregning.AutoHeight = false;
            this.repoSearchLookUpAarsafregning.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoSearchLookUpAarsafregning.Name = "repoSearchLookUpAarsafregning";
            this.repoSearchLookUpAarsafregning.PopupView = this.gridView2;
            this.repoSearchLookUpAarsafregning.EditValueChanged += new System.EventHandler(this.RepoSearchLookUpAarsafregning_EditValueChanged);
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colAarsafregningKorrektion
            // 
            this.colAarsafregningKorrektion.Caption = "ÅrsafregningKorrektion";
            this.colAarsafregningKorrektion.ColumnEdit = this.repoSearchLookUpAarsafregningKorrektion;
            this.colAarsafregningKorrektion.FieldName = "NoteTypeAarsafregningKorrektionId";
            this.colAarsafregningKorrektion.Name = "colAarsafregningKorrektion";
            this.colAarsafregningKorrektion.Visible = true;
            this.colAarsafregningKorrektion.VisibleIndex = 4;
            // 
            // repoSearchLookUpAarsafregningKorrektion
            // 
            this.repoSearchLookUpAarsafregningKorrektion.AutoHeight = false;
            this.repoSearchLookUpAarsafregningKorrektion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoSearchLookUpAarsafregningKorrektion.Name = "repoSearchLookUpAarsafregningKorrektion";
            this.repoSearchLookUpAarsafregningKorrektion.PopupView = this.gridView3;
            this.repoSearchLookUpAarsafregningKorrektion.EditValueChanged += new System.EventHandler(this.RepoSearchLookUpAarsafregningKorrektion_EditValueChanged);
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colStraksAfregning
            // 
            this.colStraksAfregning.Caption = "StraksAfregning";
            this.colStraksAfregning.ColumnEdit = this.repoSearchLookUpStraksAfregning;
            this.colStraksAfregning.FieldName = "NoteTypeStraksAfregningId";
            this.colStraksAfregning.Name = "colStraksAfregning";
            this.colStraksAfregning.Visible = true;
            this.colStraksAfregning.VisibleIndex = 5;
            // 
            // repoSearchLookUpStraksAfregning
            // 
            this.repoSearchLookUpStraksAfregning.AutoHeight = false;
            this.repoSearchLookUpStraksAfregning.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoSearchLookUpStraksAfregning.Name = "repoSearchLookUpStraksAfregning";
            this.repoSearchLookUpStraksAfregning.PopupView = this.repositoryItemSearchLookUpEdit2View;
            this.repoSearchLookUpStraksAfregning.EditValueChanged += new System.EventHandler(this.RepoSearchLookUpStraksAfregning_EditValueChanged);
            // 
            // repositoryItemSearchLookUpEdit2View
            // 
            this.repositoryItemSearchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit2View.Name = "repositoryItemSearchLookUpEdit2View";
            this.repositoryItemSearchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemSearchLookUpEdit1
            // 
            this.repositoryItemSearchLookUpEdit1.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit1.Name = "repositoryItemSearchLookUpEdit1";
            this.repositoryItemSearchLookUpEdit1.PopupView = this.gridView5;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // lblFordelingsType
            // 
            this.lblFordelingsType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFordelingsType.Location = new System.Drawing.Point(9, 67);
            this.lblFordelingsType.Name = "lblFordelingsType";
            this.lblFordelingsType.Size = new System.Drawing.Size(75, 13);
            this.lblFordelingsType.TabIndex = 7;
            this.lblFordelingsType.Text = "Fordelingstype:";
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.Appearance.Options.UseFont = true;
            this.btnSaveSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveSettings.Location = new System.Drawing.Point(3, 734);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(946, 49);
            this.btnSaveSettings.TabIndex = 3;
            this.btnSaveSettings.Text = "Gem indstillinger";
            this.btnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            // 
            // lblFunktion
            // 
            this.lblFunktion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFunktion.Location = new System.Drawing.Point(9, 16);
            this.lblFunktion.Name = "lblFunktion";
            this.lblFunktion.Size = new System.Drawing.Size(45, 13);
            this.lblFunktion.TabIndex = 0;
            this.lblFunktion.Text = "Funktion:";
            this.lblFunktion.ToolTip = "Bruges til at vise mine ejendomme";
            // 
            // lblNoteTypeBilleder
            // 
            this.lblNoteTypeBilleder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoteTypeBilleder.Location = new System.Drawing.Point(9, 41);
            this.lblNoteTypeBilleder.Name = "lblNoteTypeBilleder";
            this.lblNoteTypeBilleder.Size = new System.Drawing.Size(89, 13);
            this.lblNoteTypeBilleder.TabIndex = 0;
            this.lblNoteTypeBilleder.Text = "Note type billeder:";
            this.lblNoteTypeBilleder.ToolTip = "Bruges til at vise billeder af ejendomme";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelControlInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSaveSettings, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gridControlRegnskabTyper, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(952, 786);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // panelControlInfo
            // 
            this.panelControlInfo.Controls.Add(this.searchLookUpFordelingsType);
            this.panelControlInfo.Controls.Add(this.searchLookUpNoteTypeBilleder);
            this.panelControlInfo.Controls.Add(this.searchLookUpFunktion);
            this.panelControlInfo.Controls.Add(this.lblFunktion);
            this.panelControlInfo.Controls.Add(this.labelControl1);
            this.panelControlInfo.Controls.Add(this.lblFordelingsType);
            this.panelControlInfo.Controls.Add(this.lblNoteTypeBilleder);
            this.panelControlInfo.Controls.Add(this.txtMeddelelse);
            this.panelControlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlInfo.Location = new System.Drawing.Point(3, 3);
            this.panelControlInfo.MinimumSize = new System.Drawing.Size(100, 100);
            this.panelControlInfo.Name = "panelControlInfo";
            this.panelControlInfo.Size = new System.Drawing.Size(946, 150);
            this.panelControlInfo.TabIndex = 10;
            // 
            // searchLookUpFordelingsType
            // 
            this.searchLookUpFordelingsType.EditValue = "2";
            this.searchLookUpFordelingsType.Location = new System.Drawing.Point(128, 60);
            this.searchLookUpFordelingsType.Name = "searchLookUpFordelingsType";
            this.searchLookUpFordelingsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpFordelingsType.Properties.NullText = "Vælg fordelingstype...";
            this.searchLookUpFordelingsType.Properties.PopupView = this.gridView6;
            this.searchLookUpFordelingsType.Size = new System.Drawing.Size(153, 20);
            this.searchLookUpFordelingsType.TabIndex = 9;
            this.searchLookUpFordelingsType.EditValueChanged += new System.EventHandler(this.SearchLookUpFordelingsType_EditValueChanged);
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpNoteTypeBilleder
            // 
            this.searchLookUpNoteTypeBilleder.EditValue = "2";
            this.searchLookUpNoteTypeBilleder.Location = new System.Drawing.Point(128, 34);
            this.searchLookUpNoteTypeBilleder.Name = "searchLookUpNoteTypeBilleder";
            this.searchLookUpNoteTypeBilleder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpNoteTypeBilleder.Properties.NullText = "Vælg note type...";
            this.searchLookUpNoteTypeBilleder.Properties.PopupView = this.gridView4;
            this.searchLookUpNoteTypeBilleder.Size = new System.Drawing.Size(153, 20);
            this.searchLookUpNoteTypeBilleder.TabIndex = 9;
            this.searchLookUpNoteTypeBilleder.ToolTip = "Bruges til at vise billeder af ejendomme";
            this.searchLookUpNoteTypeBilleder.EditValueChanged += new System.EventHandler(this.SearchLookUpNoteTypeBilleder_EditValueChanged);
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpFunktion
            // 
            this.searchLookUpFunktion.EditValue = "2";
            this.searchLookUpFunktion.Location = new System.Drawing.Point(128, 9);
            this.searchLookUpFunktion.Name = "searchLookUpFunktion";
            this.searchLookUpFunktion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpFunktion.Properties.NullText = "Vælg funktion...";
            this.searchLookUpFunktion.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpFunktion.Size = new System.Drawing.Size(153, 20);
            this.searchLookUpFunktion.TabIndex = 9;
            this.searchLookUpFunktion.ToolTip = "Bruges til at vise mine ejendomme";
            this.searchLookUpFunktion.EditValueChanged += new System.EventHandler(this.SearchLookUpFunktion_EditValueChanged);
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Location = new System.Drawing.Point(9, 89);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(111, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Opgørelsesmeddelelse:";
            // 
            // txtMeddelelse
            // 
            this.txtMeddelelse.Location = new System.Drawing.Point(128, 87);
            this.txtMeddelelse.Name = "txtMeddelelse";
            this.txtMeddelelse.Size = new System.Drawing.Size(364, 54);
            this.txtMeddelelse.TabIndex = 10;
            this.txtMeddelelse.EditValueChanged += new System.EventHandler(this.TxtMeddelelse_EditValueChanged);
            // 
            // SystemSettingsForm
            // 
            this.AcceptButton = this.btnSaveSettings;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 786);
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SystemSettingsForm.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "SystemSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Indstillinger";
            this.Load += new System.EventHandler(this.SystemSettingsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SystemSettingsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpForbrug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpForbrugKorrektion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpAarsafregning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpAarsafregningKorrektion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpStraksAfregning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInfo)).EndInit();
            this.panelControlInfo.ResumeLayout(false);
            this.panelControlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpFordelingsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpNoteTypeBilleder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpFunktion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeddelelse.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnSaveSettings;
        private DevExpress.XtraEditors.LabelControl lblNoteTypeBilleder;
        private DevExpress.XtraEditors.LabelControl lblFunktion;
        private DevExpress.XtraEditors.LabelControl lblFordelingsType;
        private DevExpress.XtraGrid.GridControl gridControlRegnskabTyper;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRegnskabTyper;
        private DevExpress.XtraGrid.Columns.GridColumn colRegnskabType;
        private DevExpress.XtraGrid.Columns.GridColumn colForbrug;
        private DevExpress.XtraGrid.Columns.GridColumn colForbrugKorrektion;
        private DevExpress.XtraGrid.Columns.GridColumn colAarsafregning;
        private DevExpress.XtraGrid.Columns.GridColumn colAarsafregningKorrektion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControlInfo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpForbrug;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpForbrugKorrektion;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpAarsafregning;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpAarsafregningKorrektion;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpFunktion;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpFordelingsType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpNoteTypeBilleder;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit txtMeddelelse;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colStraksAfregning;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpStraksAfregning;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit2View;
    }
}
