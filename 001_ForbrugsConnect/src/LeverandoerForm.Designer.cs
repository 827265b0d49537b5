namespace ForbrugsConnect
{
    partial class LeverandoerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeverandoerForm));
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.grdLeverandoer = new DevExpress.XtraGrid.GridControl();
            this.grdViewLeverandoer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNavn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndpoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainRibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnRediger = new DevExpress.XtraBars.BarButtonItem();
            this.btnGemOgLuk = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpretLeverandoer = new DevExpress.XtraBars.BarButtonItem();
            this.btnSlet = new DevExpress.XtraBars.BarButtonItem();
            this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mainRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLeverandoer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewLeverandoer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AllowCustomization = false;
            this.dataLayoutControl1.Controls.Add(this.grdLeverandoer);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 158);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(790, 437);
            this.dataLayoutControl1.TabIndex = 0;
            // 
            // grdLeverandoer
            // 
            this.grdLeverandoer.Location = new System.Drawing.Point(12, 12);
            this.grdLeverandoer.MainView = this.grdViewLeverandoer;
            this.grdLeverandoer.MenuManager = this.mainRibbonControl;
            this.grdLeverandoer.Name = "grdLeverandoer";
            this.grdLeverandoer.Size = new System.Drawing.Size(766, 413);
            this.grdLeverandoer.TabIndex = 4;
            this.grdLeverandoer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewLeverandoer});
            // 
            // grdViewLeverandoer
            // 
            this.grdViewLeverandoer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNavn,
            this.colEndpoint});
            this.grdViewLeverandoer.GridControl = this.grdLeverandoer;
            this.grdViewLeverandoer.Name = "grdViewLeverandoer";
            this.grdViewLeverandoer.OptionsBehavior.Editable = false;
            this.grdViewLeverandoer.OptionsView.ShowGroupPanel = false;
            this.grdViewLeverandoer.DoubleClick += new System.EventHandler(this.GrdViewLeverandoer_DoubleClick);
            // 
            // colNavn
            // 
            this.colNavn.Caption = "Navn";
            this.colNavn.FieldName = "Navn";
            this.colNavn.Name = "colNavn";
            this.colNavn.Visible = true;
            this.colNavn.VisibleIndex = 0;
            // 
            // colEndpoint
            // 
            this.colEndpoint.Caption = "Endpoint";
            this.colEndpoint.FieldName = "Endpoint";
            this.colEndpoint.Name = "colEndpoint";
            this.colEndpoint.Visible = true;
            this.colEndpoint.VisibleIndex = 1;
            // 
            // mainRibbonControl
            // 
            this.mainRibbonControl.ExpandCollapseItem.Id = 0;
            this.mainRibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mainRibbonControl.ExpandCollapseItem,
            this.mainRibbonControl.SearchEditItem,
            this.btnRediger,
            this.btnGemOgLuk,
            this.btnOpretLeverandoer,
            this.btnSlet});
            this.mainRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.mainRibbonControl.MaxItemId = 15;
            this.mainRibbonControl.Name = "mainRibbonControl";
            this.mainRibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainRibbonPage});
            this.mainRibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.mainRibbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.mainRibbonControl.ShowToolbarCustomizeItem = false;
            this.mainRibbonControl.Size = new System.Drawing.Size(790, 158);
            this.mainRibbonControl.Toolbar.ShowCustomizeItem = false;
            this.mainRibbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnRediger
            // 
            this.btnRediger.Caption = "Rediger";
            this.btnRediger.Id = 2;
            this.btnRediger.ImageOptions.ImageUri.Uri = "Save";
            this.btnRediger.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRediger.ImageOptions.SvgImage")));
            this.btnRediger.Name = "btnRediger";
            this.btnRediger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRediger_ItemClick);
            // 
            // btnGemOgLuk
            // 
            this.btnGemOgLuk.Id = 14;
            this.btnGemOgLuk.Name = "btnGemOgLuk";
            // 
            // btnOpretLeverandoer
            // 
            this.btnOpretLeverandoer.Caption = "Opret Leverandør";
            this.btnOpretLeverandoer.Id = 11;
            this.btnOpretLeverandoer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOpretLeverandoer.ImageOptions.SvgImage")));
            this.btnOpretLeverandoer.Name = "btnOpretLeverandoer";
            this.btnOpretLeverandoer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnOpret_ItemClick);
            // 
            // btnSlet
            // 
            this.btnSlet.Caption = "Slet Leverandør";
            this.btnSlet.Id = 12;
            this.btnSlet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSlet.ImageOptions.SvgImage")));
            this.btnSlet.Name = "btnSlet";
            this.btnSlet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSlet_ItemClick);
            // 
            // mainRibbonPage
            // 
            this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.mainRibbonPageGroup});
            this.mainRibbonPage.MergeOrder = 0;
            this.mainRibbonPage.Name = "mainRibbonPage";
            this.mainRibbonPage.Text = "Main";
            // 
            // mainRibbonPageGroup
            // 
            this.mainRibbonPageGroup.AllowTextClipping = false;
            this.mainRibbonPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.mainRibbonPageGroup.ItemLinks.Add(this.btnOpretLeverandoer);
            this.mainRibbonPageGroup.ItemLinks.Add(this.btnRediger);
            this.mainRibbonPageGroup.ItemLinks.Add(this.btnSlet);
            this.mainRibbonPageGroup.ItemLinks.Add(this.btnGemOgLuk);
            this.mainRibbonPageGroup.Name = "mainRibbonPageGroup";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(790, 437);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(770, 417);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdLeverandoer;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(770, 417);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // LeverandoerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(790, 595);
            this.Controls.Add(this.dataLayoutControl1);
            this.Controls.Add(this.mainRibbonControl);
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(792, 596);
            this.Name = "LeverandoerForm";
            this.Ribbon = this.mainRibbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeverandoerForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLeverandoer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewLeverandoer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonControl mainRibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup mainRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem btnRediger;
        private DevExpress.XtraBars.BarButtonItem btnGemOgLuk;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraGrid.GridControl grdLeverandoer;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewLeverandoer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarButtonItem btnOpretLeverandoer;
        private DevExpress.XtraBars.BarButtonItem btnSlet;
        private DevExpress.XtraGrid.Columns.GridColumn colNavn;
        private DevExpress.XtraGrid.Columns.GridColumn colEndpoint;
    }
}
