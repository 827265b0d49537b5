namespace ForbrugsConnect
{
    partial class AktiverForbrugSted
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AktiverForbrugSted));
            this.gridForbrugsSted = new DevExpress.XtraGrid.GridControl();
            this.gridViewForbrugsSted = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelskabNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEjendomNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLejemaalNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLejerNr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNavn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDrift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridForbrugsSted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewForbrugsSted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridForbrugsSted
            // 
            this.gridForbrugsSted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridForbrugsSted.Location = new System.Drawing.Point(12, 12);
            this.gridForbrugsSted.MainView = this.gridViewForbrugsSted;
            this.gridForbrugsSted.Name = "gridForbrugsSted";
            this.gridForbrugsSted.Size = new System.Drawing.Size(905, 580);
            this.gridForbrugsSted.TabIndex = 0;
            this.gridForbrugsSted.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewForbrugsSted});
            this.gridForbrugsSted.Load += new System.EventHandler(this.GridForbrugsSted_Load);
            // 
            // gridViewForbrugsSted
            // 
            this.gridViewForbrugsSted.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelskabNr,
            this.colEjendomNr,
            this.colLejemaalNr,
            this.colLejerNr,
            this.colNavn,
            this.colIsDrift});
            this.gridViewForbrugsSted.GridControl = this.gridForbrugsSted;
            this.gridViewForbrugsSted.Name = "gridViewForbrugsSted";
            this.gridViewForbrugsSted.OptionsBehavior.Editable = false;
            this.gridViewForbrugsSted.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridViewForbrugsSted.OptionsView.ShowGroupPanel = false;
            this.gridViewForbrugsSted.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GridViewForbrugsSted_RowStyle);
            this.gridViewForbrugsSted.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.GridViewForbrugsSted_CustomDrawEmptyForeground);
            this.gridViewForbrugsSted.DoubleClick += new System.EventHandler(this.GridViewForbrugsSted_DoubleClick);
            // 
            // colSelskabNr
            // 
            this.colSelskabNr.Caption = "SelskabNr";
            this.colSelskabNr.FieldName = "SelskabNr";
            this.colSelskabNr.Name = "colSelskabNr";
            this.colSelskabNr.Visible = true;
            this.colSelskabNr.VisibleIndex = 0;
            this.colSelskabNr.Width = 87;
            // 
            // colEjendomNr
            // 
            this.colEjendomNr.Caption = "EjendomNr";
            this.colEjendomNr.FieldName = "EjendomNr";
            this.colEjendomNr.Name = "colEjendomNr";
            this.colEjendomNr.Visible = true;
            this.colEjendomNr.VisibleIndex = 1;
            this.colEjendomNr.Width = 92;
            // 
            // colLejemaalNr
            // 
            this.colLejemaalNr.Caption = "LejemaalNr";
            this.colLejemaalNr.FieldName = "LejemaalNr";
            this.colLejemaalNr.Name = "colLejemaalNr";
            this.colLejemaalNr.Visible = true;
            this.colLejemaalNr.VisibleIndex = 2;
            this.colLejemaalNr.Width = 108;
            // 
            // colLejerNr
            // 
            this.colLejerNr.Caption = "LejerNr";
            this.colLejerNr.FieldName = "LejerNr";
            this.colLejerNr.Name = "colLejerNr";
            this.colLejerNr.Visible = true;
            this.colLejerNr.VisibleIndex = 3;
            this.colLejerNr.Width = 117;
            // 
            // colNavn
            // 
            this.colNavn.Caption = "Navn";
            this.colNavn.FieldName = "Navn";
            this.colNavn.Name = "colNavn";
            this.colNavn.Visible = true;
            this.colNavn.VisibleIndex = 4;
            this.colNavn.Width = 483;
            // 
            // colIsDrift
            // 
            this.colIsDrift.Caption = "IsDrift";
            this.colIsDrift.FieldName = "IsDrift";
            this.colIsDrift.Name = "colIsDrift";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridForbrugsSted);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.panelControl1.Size = new System.Drawing.Size(929, 604);
            this.panelControl1.TabIndex = 1;
            // 
            // AktiverForbrugSted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 604);
            this.Controls.Add(this.panelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AktiverForbrugSted.IconOptions.Icon")));
            this.Name = "AktiverForbrugSted";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktiver forbrugssted";
            ((System.ComponentModel.ISupportInitialize)(this.gridForbrugsSted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewForbrugsSted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridForbrugsSted;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewForbrugsSted;
        private DevExpress.XtraGrid.Columns.GridColumn colSelskabNr;
        private DevExpress.XtraGrid.Columns.GridColumn colEjendomNr;
        private DevExpress.XtraGrid.Columns.GridColumn colLejemaalNr;
        private DevExpress.XtraGrid.Columns.GridColumn colLejerNr;
        private DevExpress.XtraGrid.Columns.GridColumn colNavn;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDrift;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
