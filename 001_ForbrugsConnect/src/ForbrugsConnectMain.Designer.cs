namespace ForbrugsConnect
{
  partial class ForbrugsConnectMain
  {
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
        DevExpress.XtraBars.Ribbon.GalleryItem galleryItemList = new DevExpress.XtraBars.Ribbon.GalleryItem();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForbrugsConnectMain));
        DevExpress.XtraBars.Ribbon.GalleryItem galleryItemCarousel = new DevExpress.XtraBars.Ribbon.GalleryItem();
        DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
        DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
        DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
        DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition4 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
        DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition5 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition4 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition5 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition6 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan3 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan4 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan5 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraEditors.TableLayout.TableSpan tableSpan6 = new DevExpress.XtraEditors.TableLayout.TableSpan();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement5 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement6 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement7 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement8 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement9 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement10 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement11 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement12 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement13 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement14 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
        this.colNavn = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colOpkraevningsType = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colRegnskabType = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colAnlaegsnr = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colAar = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colRegnskabStart = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colRegnskabSlut = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.splashScreenManagerMain = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::ForbrugsConnect.MainWaitForm), false, true, DevExpress.XtraSplashScreen.SplashFormStartPosition.Manual, new System.Drawing.Point(0, 0));
        this.ribbonControlRegnskabStatus = new DevExpress.XtraBars.Ribbon.RibbonControl();
        this.filterHeader = new DevExpress.XtraBars.BarHeaderItem();
        this.filterSearchText = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemTextEditPeriodeFra = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.layoutHeader = new DevExpress.XtraBars.BarHeaderItem();
        this.layoutGallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
        this.searchRibbonHeader = new DevExpress.XtraBars.BarHeaderItem();
        this.searchText = new DevExpress.XtraBars.BarEditItem();
        this.toDateEditItem = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemDateEditPeriodeTil = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
        this.btnBrugerIndstillinger = new DevExpress.XtraBars.BarButtonItem();
        this.txtSidsteSync = new DevExpress.XtraBars.BarStaticItem();
        this.btnLeverandoer = new DevExpress.XtraBars.BarButtonItem();
        this.btnOpkreavLejer = new DevExpress.XtraBars.BarButtonItem();
        this.btnAktiverRegnskab = new DevExpress.XtraBars.BarButtonItem();
        this.checkItemAktive = new DevExpress.XtraBars.BarCheckItem();
        this.checkItemAfsluttede = new DevExpress.XtraBars.BarCheckItem();
        this.btnSystemIndstillinger = new DevExpress.XtraBars.BarButtonItem();
        this.BtnKorrigerAar = new DevExpress.XtraBars.BarButtonItem();
        this.btnGenindlaesForrigeMaaned = new DevExpress.XtraBars.BarButtonItem();
        this.txtPeriodeTil = new DevExpress.XtraBars.BarEditItem();
        this.txtPeriodeFra = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemDateEditPeriodeFra = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.BtnKorrigerPeriode = new DevExpress.XtraBars.BarButtonItem();
        this.chkVisFindTekst = new DevExpress.XtraBars.BarCheckItem();
        this.BtnStatus = new DevExpress.XtraBars.BarButtonItem();
        this.SkiftChartSourceRadioGroup = new DevExpress.XtraBars.BarEditItem();
        this.repoRadioGroupSkiftChartSource = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
        this.txtStatusLog = new DevExpress.XtraBars.BarHeaderItem();
        this.BtnAfslutRegnskab = new DevExpress.XtraBars.BarButtonItem();
        this.BtnHentData = new DevExpress.XtraBars.BarButtonItem();
        this.BtnEjendomApiKey = new DevExpress.XtraBars.BarButtonItem();
        this.BtnSendData = new DevExpress.XtraBars.BarButtonItem();
        this.RegnskabStatusVisOpsaetningRadioGroup = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
        this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
        this.chkMineRegnskaber = new DevExpress.XtraBars.BarCheckItem();
        this.chkAlleRegnskaber = new DevExpress.XtraBars.BarCheckItem();
        this.btnGenindlaesRegnskab = new DevExpress.XtraBars.BarButtonItem();
        this.chkMineEjendomme = new DevExpress.XtraBars.BarCheckItem();
        this.chkAlleEjendomme = new DevExpress.XtraBars.BarCheckItem();
        this.BtnOmregnForbrugsRegnskab = new DevExpress.XtraBars.BarButtonItem();
        this.BtnAktiverForbrugsSted = new DevExpress.XtraBars.BarButtonItem();
        this.TxtVersion = new DevExpress.XtraBars.BarStaticItem();
        this.TxtDatabase = new DevExpress.XtraBars.BarStaticItem();
        this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.propertiesRibbon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.filterRibbon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonRegnskab = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupStatus = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageSynkronisering = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.ribbonPageGroupSynkronisering = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupKorrektion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupAarsRegnskab = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupSynkroniser = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageRegnskabStatus = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.ribbonPageGroupRegnskaber = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupRegnskabStatusVisning = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageOpsaetning = new DevExpress.XtraBars.Ribbon.RibbonPage();
        this.settingsRibbon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupLeverandoer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.ribbonPageGroupGrafOpsaetning = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.layoutRibbon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.repositoryItemCheckedComboBoxEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.repositoryItemCheckedComboBoxEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.repositoryItemDateEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.repositoryItemProgressBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.repositoryItemProgressBar4 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repositoryItemCheckedComboBoxEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.repositoryItemCheckedComboBoxEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
        this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
        this.ejendomGridControl = new DevExpress.XtraGrid.GridControl();
        this.viewGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAnlaegsNumre = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryEjendomPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
        this.viewLayoutCarousel = new DevExpress.XtraGrid.Views.Layout.LayoutView();
        this.colEjendomStreng = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colEjendomStreng = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colEjendomNavn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colEjendomNavn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colAdresse1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colAdresse1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colAdresse2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colAdresse2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colPostNr = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colPostNr = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colByNavn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colByNavn = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colEjendomType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colEjendomType = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.colImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField_colImage = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
        this.ejendomBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.tileControlLayout = new DevExpress.XtraGrid.GridControl();
        this.tileViewLayout = new DevExpress.XtraGrid.Views.Tile.TileView();
        this.colSelskabNr = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.colEjendomNr = new DevExpress.XtraGrid.Columns.TileViewColumn();
        this.lejemaalBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.loadejendommeTimer = new System.Windows.Forms.Timer(this.components);
        this.panelMain = new DevExpress.XtraEditors.PanelControl();
        this.gridControlRegnskabStatus = new DevExpress.XtraGrid.GridControl();
        this.gridViewRegnskabStatus = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridColumnEjendomStreng = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAnlaegNr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRegnskabNavn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLeverandoerNavn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRegnskabStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBelobBetalt = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBelobForbrugt = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colGodkendtDato = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colGodkendtAf = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSendtDato = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
        this.repoBtnGodkendRegnskab = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
        this.layoutViewColumn1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn2 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn3 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn4 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn5 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn6 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField6 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn7 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField7 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewColumn8 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
        this.layoutViewField8 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
        this.layoutViewCard2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
        this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.chartForbrugData = new DevExpress.XtraCharts.ChartControl();
        this.loadChartTimer = new System.Windows.Forms.Timer(this.components);
        this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
        this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
        ((System.ComponentModel.ISupportInitialize)(this.ribbonControlRegnskabStatus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPeriodeFra)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeTil)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeTil.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeFra)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeFra.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoRadioGroupSkiftChartSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ejendomGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryEjendomPictureEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewLayoutCarousel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomStreng)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomNavn)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAdresse1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAdresse2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPostNr)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colByNavn)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ejendomBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tileControlLayout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tileViewLayout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lejemaalBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
        this.panelMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabStatus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabStatus)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoBtnGodkendRegnskab)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
        this.splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
        this.splitContainerControl1.Panel2.SuspendLayout();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chartForbrugData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
        this.SuspendLayout();
        // 
        // colNavn
        // 
        this.colNavn.FieldName = "Navn";
        this.colNavn.Name = "colNavn";
        this.colNavn.Visible = true;
        this.colNavn.VisibleIndex = 1;
        // 
        // colOpkraevningsType
        // 
        this.colOpkraevningsType.Caption = "Opkr. Type";
        this.colOpkraevningsType.FieldName = "OpkraevningsType";
        this.colOpkraevningsType.Name = "colOpkraevningsType";
        this.colOpkraevningsType.Visible = true;
        this.colOpkraevningsType.VisibleIndex = 4;
        // 
        // colRegnskabType
        // 
        this.colRegnskabType.Caption = "Type";
        this.colRegnskabType.FieldName = "RegnskabTypeKodeTekst";
        this.colRegnskabType.Name = "colRegnskabType";
        this.colRegnskabType.Visible = true;
        this.colRegnskabType.VisibleIndex = 5;
        // 
        // colAnlaegsnr
        // 
        this.colAnlaegsnr.Caption = "Anlægs Nr";
        this.colAnlaegsnr.FieldName = "Anlaegsnr";
        this.colAnlaegsnr.Name = "colAnlaegsnr";
        this.colAnlaegsnr.Visible = true;
        this.colAnlaegsnr.VisibleIndex = 8;
        // 
        // colAar
        // 
        this.colAar.Caption = "År";
        this.colAar.FieldName = "Aar";
        this.colAar.Name = "colAar";
        this.colAar.Visible = true;
        this.colAar.VisibleIndex = 0;
        // 
        // colRegnskabStart
        // 
        this.colRegnskabStart.FieldName = "RegnskabStart";
        this.colRegnskabStart.Name = "colRegnskabStart";
        this.colRegnskabStart.Visible = true;
        this.colRegnskabStart.VisibleIndex = 6;
        // 
        // colRegnskabSlut
        // 
        this.colRegnskabSlut.FieldName = "RegnskabSlut";
        this.colRegnskabSlut.Name = "colRegnskabSlut";
        this.colRegnskabSlut.Visible = true;
        this.colRegnskabSlut.VisibleIndex = 7;

        // 
        // splashScreenManagerMain
        // 
        this.splashScreenManagerMain.ClosingDelay = 500;
        // 
        // ribbonControlRegnskabStatus
        // 
        // 
        // 
        // 
        this.ribbonControlRegnskabStatus.ExpandCollapseItem.Id = 0;
        this.ribbonControlRegnskabStatus.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControlRegnskabStatus.ExpandCollapseItem,
            this.ribbonControlRegnskabStatus.SearchEditItem,
            this.filterHeader,
            this.filterSearchText,
            this.layoutHeader,
            this.layoutGallery,
            this.searchRibbonHeader,
            this.searchText,
            this.toDateEditItem,
            this.barButtonGroup1,
            this.btnBrugerIndstillinger,
            this.txtSidsteSync,
            this.btnLeverandoer,
            this.btnOpkreavLejer,
            this.btnAktiverRegnskab,
            this.checkItemAktive,
            this.checkItemAfsluttede,
            this.btnSystemIndstillinger,
            this.BtnKorrigerAar,
            this.btnGenindlaesForrigeMaaned,
            this.txtPeriodeTil,
            this.txtPeriodeFra,
            this.BtnKorrigerPeriode,
            this.chkVisFindTekst,
            this.BtnStatus,
            this.SkiftChartSourceRadioGroup,
            this.txtStatusLog,
            this.BtnAfslutRegnskab,
            this.BtnHentData,
            this.BtnEjendomApiKey,
            this.BtnSendData,
            this.RegnskabStatusVisOpsaetningRadioGroup,
            this.barEditItem4,
            this.chkMineRegnskaber,
            this.chkAlleRegnskaber,
            this.btnGenindlaesRegnskab,
            this.chkMineEjendomme,
            this.chkAlleEjendomme,
            this.BtnOmregnForbrugsRegnskab,
            this.BtnAktiverForbrugsSted,
            this.TxtVersion,
            this.TxtDatabase});
        this.ribbonControlRegnskabStatus.Location = new System.Drawing.Point(0, 0);
        this.ribbonControlRegnskabStatus.MaxItemId = 100;
        this.ribbonControlRegnskabStatus.Name = "ribbonControlRegnskabStatus";
        this.ribbonControlRegnskabStatus.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPageSynkronisering,
            this.ribbonPageRegnskabStatus,
            this.ribbonPageOpsaetning});
        this.ribbonControlRegnskabStatus.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditPeriodeFra,
            this.repositoryItemTextEdit2,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEditPeriodeTil,
            this.repositoryItemTextEdit3,
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemButtonEdit1,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repositoryItemCheckedComboBoxEdit2,
            this.repositoryItemCheckedComboBoxEdit3,
            this.repositoryItemComboBox3,
            this.repositoryItemDateEdit3,
            this.repositoryItemDateEdit4,
            this.repositoryItemDateEditPeriodeFra,
            this.repositoryItemProgressBar1,
            this.repositoryItemProgressBar3,
            this.repositoryItemProgressBar4,
            this.repositoryItemDateEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit4,
            this.repositoryItemCheckEdit3,
            this.repositoryItemComboBox4,
            this.repositoryItemCheckedComboBoxEdit4,
            this.repositoryItemCheckedComboBoxEdit5,
            this.repoRadioGroupSkiftChartSource,
            this.repositoryItemCheckEdit4,
            this.repositoryItemRadioGroup1,
            this.repositoryItemRadioGroup2,
            this.repositoryItemCheckEdit5,
            this.repositoryItemButtonEdit2,
            this.repositoryItemTextEdit5});
        this.ribbonControlRegnskabStatus.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
        this.ribbonControlRegnskabStatus.ShowToolbarCustomizeItem = false;
        this.ribbonControlRegnskabStatus.Size = new System.Drawing.Size(1113, 158);
        this.ribbonControlRegnskabStatus.StatusBar = this.ribbonStatusBar1;
        this.ribbonControlRegnskabStatus.Toolbar.ShowCustomizeItem = false;
        this.ribbonControlRegnskabStatus.SelectedPageChanged += new System.EventHandler(this.RibbonControlRegnskabStatus_SelectedPageChanged);
        // 
        // filterHeader
        // 
        this.filterHeader.Caption = "Filter";
        this.filterHeader.Id = 3;
        this.filterHeader.Name = "filterHeader";
        // 
        // filterSearchText
        // 
        this.filterSearchText.Caption = "Søge Text: ";
        this.filterSearchText.Edit = this.repositoryItemTextEditPeriodeFra;
        this.filterSearchText.Id = 4;
        this.filterSearchText.Name = "filterSearchText";
        // 
        // repositoryItemTextEditPeriodeFra
        // 
        this.repositoryItemTextEditPeriodeFra.AutoHeight = false;
        this.repositoryItemTextEditPeriodeFra.Name = "repositoryItemTextEditPeriodeFra";
        // 
        // layoutHeader
        // 
        this.layoutHeader.Caption = "Layout";
        this.layoutHeader.Id = 6;
        this.layoutHeader.Name = "layoutHeader";
        // 
        // layoutGallery
        // 
        this.layoutGallery.Caption = "Layout Gallery";
        // 
        // 
        // 
        this.layoutGallery.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
        this.layoutGallery.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.layoutGallery.Gallery.ColumnCount = 3;
        galleryItemGroup1.Caption = "Layout Group";
        galleryItemList.Caption = "Liste";
        galleryItemList.Checked = true;
        galleryItemList.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
        galleryItemList.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
        galleryItemCarousel.Caption = "Karrusel";
        galleryItemCarousel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
        galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItemList,
            galleryItemCarousel});
        this.layoutGallery.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
        this.layoutGallery.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
        this.layoutGallery.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
        this.layoutGallery.Gallery.ShowItemText = true;
        this.layoutGallery.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.LayoutGallery_Gallery_ItemClick);
        this.layoutGallery.Id = 7;
        this.layoutGallery.Name = "layoutGallery";
        // 
        // searchRibbonHeader
        // 
        this.searchRibbonHeader.Id = 67;
        this.searchRibbonHeader.Name = "searchRibbonHeader";
        // 
        // searchText
        // 
        this.searchText.Edit = null;
        this.searchText.Id = 68;
        this.searchText.Name = "searchText";
        // 
        // toDateEditItem
        // 
        this.toDateEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.True;
        this.toDateEditItem.Caption = "Til Dato   ";
        this.toDateEditItem.Edit = this.repositoryItemDateEditPeriodeTil;
        this.toDateEditItem.EditWidth = 80;
        this.toDateEditItem.Id = 12;
        this.toDateEditItem.Name = "toDateEditItem";
        // 
        // repositoryItemDateEditPeriodeTil
        // 
        this.repositoryItemDateEditPeriodeTil.AutoHeight = false;
        this.repositoryItemDateEditPeriodeTil.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEditPeriodeTil.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEditPeriodeTil.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
        this.repositoryItemDateEditPeriodeTil.Name = "repositoryItemDateEditPeriodeTil";
        this.repositoryItemDateEditPeriodeTil.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
        this.repositoryItemDateEditPeriodeTil.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
        this.repositoryItemDateEditPeriodeTil.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
        // 
        // barButtonGroup1
        // 
        this.barButtonGroup1.Caption = "barButtonGroup1";
        this.barButtonGroup1.Id = 13;
        this.barButtonGroup1.Name = "barButtonGroup1";
        // 
        // btnBrugerIndstillinger
        // 
        this.btnBrugerIndstillinger.Caption = "Bruger Indstillinger";
        this.btnBrugerIndstillinger.Id = 14;
        this.btnBrugerIndstillinger.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnBrugerIndstillinger.ImageOptions.SvgImage")));
        this.btnBrugerIndstillinger.Name = "btnBrugerIndstillinger";
        this.btnBrugerIndstillinger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnBrugerIndstillinger_ItemClick);
        // 
        // txtSidsteSync
        // 
        this.txtSidsteSync.Id = 16;
        this.txtSidsteSync.Name = "txtSidsteSync";
        // 
        // btnLeverandoer
        // 
        this.btnLeverandoer.Caption = "Leverandører";
        this.btnLeverandoer.Id = 27;
        this.btnLeverandoer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLeverandoer.ImageOptions.SvgImage")));
        this.btnLeverandoer.Name = "btnLeverandoer";
        this.btnLeverandoer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnVisLeverandoer_ItemClick);
        // 
        // btnOpkreavLejer
        // 
        this.btnOpkreavLejer.Caption = "Opkræv lejer";
        this.btnOpkreavLejer.Enabled = false;
        this.btnOpkreavLejer.Id = 28;
        this.btnOpkreavLejer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOpkreavLejer.ImageOptions.SvgImage")));
        this.btnOpkreavLejer.Name = "btnOpkreavLejer";
        // 
        // btnAktiverRegnskab
        // 
        this.btnAktiverRegnskab.Caption = "Aktiver regnskab";
        this.btnAktiverRegnskab.Id = 30;
        this.btnAktiverRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAktiverRegnskab.ImageOptions.SvgImage")));
        this.btnAktiverRegnskab.Name = "btnAktiverRegnskab";
        this.btnAktiverRegnskab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRedigereRegnskab_ItemClick);
        // 
        // checkItemAktive
        // 
        this.checkItemAktive.BindableChecked = true;
        this.checkItemAktive.Caption = "Aktive";
        this.checkItemAktive.Checked = true;
        this.checkItemAktive.Id = 38;
        this.checkItemAktive.Name = "checkItemAktive";
        this.checkItemAktive.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshRegnskaber);
        // 
        // checkItemAfsluttede
        // 
        this.checkItemAfsluttede.Caption = "Afsluttede";
        this.checkItemAfsluttede.Id = 39;
        this.checkItemAfsluttede.Name = "checkItemAfsluttede";
        this.checkItemAfsluttede.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.CheckItemAfsluttede_CheckedChanged);
        // 
        // btnSystemIndstillinger
        // 
        this.btnSystemIndstillinger.Caption = "System Indstillinger";
        this.btnSystemIndstillinger.Id = 42;
        this.btnSystemIndstillinger.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSystemIndstillinger.ImageOptions.SvgImage")));
        this.btnSystemIndstillinger.Name = "btnSystemIndstillinger";
        this.btnSystemIndstillinger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSystemIndstillinger_ItemClick);
        // 
        // BtnKorrigerAar
        // 
        this.BtnKorrigerAar.Caption = "Korriger regnskabsår";
        this.BtnKorrigerAar.Id = 43;
        this.BtnKorrigerAar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnKorrigerAar.ImageOptions.SvgImage")));
        this.BtnKorrigerAar.Name = "BtnKorrigerAar";
        this.BtnKorrigerAar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKorrigerAar_ItemClick);
        // 
        // btnGenindlaesForrigeMaaned
        // 
        this.btnGenindlaesForrigeMaaned.Caption = "Genindlæs forrige måned";
        this.btnGenindlaesForrigeMaaned.Id = 47;
        this.btnGenindlaesForrigeMaaned.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGenindlaesForrigeMaaned.ImageOptions.SvgImage")));
        this.btnGenindlaesForrigeMaaned.Name = "btnGenindlaesForrigeMaaned";
        this.btnGenindlaesForrigeMaaned.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGenIndlaesForrigeMaaned_ItemClick);
        // 
        // txtPeriodeTil
        // 
        this.txtPeriodeTil.Caption = "Til dato  ";
        this.txtPeriodeTil.Edit = this.repositoryItemDateEditPeriodeTil;
        this.txtPeriodeTil.EditWidth = 100;
        this.txtPeriodeTil.Id = 53;
        this.txtPeriodeTil.Name = "txtPeriodeTil";
        this.txtPeriodeTil.EditValueChanged += new System.EventHandler(this.TxtPeriodeTil_EditValueChanged_1);
        // 
        // txtPeriodeFra
        // 
        this.txtPeriodeFra.Caption = "Fra dato";
        this.txtPeriodeFra.Edit = this.repositoryItemDateEditPeriodeFra;
        this.txtPeriodeFra.EditWidth = 100;
        this.txtPeriodeFra.Id = 54;
        this.txtPeriodeFra.Name = "txtPeriodeFra";
        // 
        // repositoryItemDateEditPeriodeFra
        // 
        this.repositoryItemDateEditPeriodeFra.AutoHeight = false;
        this.repositoryItemDateEditPeriodeFra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEditPeriodeFra.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEditPeriodeFra.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
        this.repositoryItemDateEditPeriodeFra.Name = "repositoryItemDateEditPeriodeFra";
        this.repositoryItemDateEditPeriodeFra.VistaCalendarInitialViewStyle = DevExpress.XtraEditors.VistaCalendarInitialViewStyle.YearsGroupView;
        this.repositoryItemDateEditPeriodeFra.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
        this.repositoryItemDateEditPeriodeFra.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
        // 
        // BtnKorrigerPeriode
        // 
        this.BtnKorrigerPeriode.Caption = "Korriger periode";
        this.BtnKorrigerPeriode.Id = 55;
        this.BtnKorrigerPeriode.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnKorrigerPeriode.ImageOptions.SvgImage")));
        this.BtnKorrigerPeriode.Name = "BtnKorrigerPeriode";
        this.BtnKorrigerPeriode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnKorrigerPeriode_ItemClick);
        // 
        // chkVisFindTekst
        // 
        this.chkVisFindTekst.BindableChecked = true;
        this.chkVisFindTekst.Caption = "Vis/Skjul Find Panel";
        this.chkVisFindTekst.Checked = true;
        this.chkVisFindTekst.Id = 66;
        this.chkVisFindTekst.Name = "chkVisFindTekst";
        // 
        // BtnStatus
        // 
        this.BtnStatus.Caption = "Status";
        this.BtnStatus.Id = 69;
        this.BtnStatus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnStatus.ImageOptions.SvgImage")));
        this.BtnStatus.Name = "BtnStatus";
        this.BtnStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnStatus_ItemClick);
        // 
        // SkiftChartSourceRadioGroup
        // 
        this.SkiftChartSourceRadioGroup.Caption = "Vælg data";
        this.SkiftChartSourceRadioGroup.Edit = this.repoRadioGroupSkiftChartSource;
        this.SkiftChartSourceRadioGroup.EditHeight = 42;
        this.SkiftChartSourceRadioGroup.EditWidth = 130;
        this.SkiftChartSourceRadioGroup.Id = 76;
        this.SkiftChartSourceRadioGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("SkiftChartSourceRadioGroup.ImageOptions.SvgImage")));
        this.SkiftChartSourceRadioGroup.Name = "SkiftChartSourceRadioGroup";
        this.SkiftChartSourceRadioGroup.EditValueChanged += new System.EventHandler(this.SkiftChartSourceRadioGroup_EditValueChanged);
        // 
        // repoRadioGroupSkiftChartSource
        // 
        this.repoRadioGroupSkiftChartSource.ColumnIndent = 0;
        this.repoRadioGroupSkiftChartSource.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Beløb"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Enheder")});
        this.repoRadioGroupSkiftChartSource.Name = "repoRadioGroupSkiftChartSource";
        // 
        // txtStatusLog
        // 
        this.txtStatusLog.Id = 77;
        this.txtStatusLog.Name = "txtStatusLog";
        // 
        // BtnAfslutRegnskab
        // 
        this.BtnAfslutRegnskab.Caption = "Afslut regnskab";
        this.BtnAfslutRegnskab.Id = 78;
        this.BtnAfslutRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnAfslutRegnskab.ImageOptions.SvgImage")));
        this.BtnAfslutRegnskab.Name = "BtnAfslutRegnskab";
        this.BtnAfslutRegnskab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAfslutRegnskab_ItemClick);
        // 
        // BtnHentData
        // 
        this.BtnHentData.Caption = "Hent data for periode";
        this.BtnHentData.Id = 79;
        this.BtnHentData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnHentData.ImageOptions.Image")));
        this.BtnHentData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BtnHentData.ImageOptions.LargeImage")));
        this.BtnHentData.Name = "BtnHentData";
        this.BtnHentData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnHentData_ItemClick);
        // 
        // BtnEjendomApiKey
        // 
        this.BtnEjendomApiKey.Caption = "Ejendom API Key";
        this.BtnEjendomApiKey.Id = 80;
        this.BtnEjendomApiKey.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnEjendomApiKey.ImageOptions.SvgImage")));
        this.BtnEjendomApiKey.Name = "BtnEjendomApiKey";
        this.BtnEjendomApiKey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnEjendomApiKey_ItemClick);
        // 
        // BtnSendData
        // 
        this.BtnSendData.Caption = "Send Data";
        this.BtnSendData.Id = 81;
        this.BtnSendData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSendData.ImageOptions.Image")));
        this.BtnSendData.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BtnSendData.ImageOptions.LargeImage")));
        this.BtnSendData.Name = "BtnSendData";
        this.BtnSendData.Tag = "W;I;T;E;K;P";
        this.BtnSendData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSendData_ItemClick);
        // 
        // RegnskabStatusVisOpsaetningRadioGroup
        // 
        this.RegnskabStatusVisOpsaetningRadioGroup.Caption = "Vælg regnskaber med";
        this.RegnskabStatusVisOpsaetningRadioGroup.Edit = this.repositoryItemRadioGroup1;
        this.RegnskabStatusVisOpsaetningRadioGroup.EditHeight = 42;
        this.RegnskabStatusVisOpsaetningRadioGroup.EditWidth = 130;
        this.RegnskabStatusVisOpsaetningRadioGroup.Id = 86;
        this.RegnskabStatusVisOpsaetningRadioGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("RegnskabStatusVisOpsaetningRadioGroup.ImageOptions.SvgImage")));
        this.RegnskabStatusVisOpsaetningRadioGroup.Name = "RegnskabStatusVisOpsaetningRadioGroup";
        this.RegnskabStatusVisOpsaetningRadioGroup.EditValueChanged += new System.EventHandler(this.RegnskabStatusVisOpsaetningRadioGroup_EditValueChanged);
        // 
        // repositoryItemRadioGroup1
        // 
        this.repositoryItemRadioGroup1.Columns = 1;
        this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Opsætning udfyldt"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Opsætning mangler")});
        this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
        // 
        // barEditItem4
        // 
        this.barEditItem4.Caption = "barEditItem4";
        this.barEditItem4.Edit = this.repositoryItemRadioGroup2;
        this.barEditItem4.Id = 87;
        this.barEditItem4.Name = "barEditItem4";
        // 
        // repositoryItemRadioGroup2
        // 
        this.repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
        // 
        // chkMineRegnskaber
        // 
        this.chkMineRegnskaber.BindableChecked = true;
        this.chkMineRegnskaber.Caption = "Mine ejendomme";
        this.chkMineRegnskaber.Checked = true;
        this.chkMineRegnskaber.Id = 88;
        this.chkMineRegnskaber.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkMineRegnskaber.ImageOptions.SvgImage")));
        this.chkMineRegnskaber.Name = "chkMineRegnskaber";
        this.chkMineRegnskaber.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.chkMineRegnskaber.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChkMineRegnskaber_CheckedChanged);
        // 
        // chkAlleRegnskaber
        // 
        this.chkAlleRegnskaber.Caption = "Alle ejendomme";
        this.chkAlleRegnskaber.Id = 89;
        this.chkAlleRegnskaber.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkAlleRegnskaber.ImageOptions.SvgImage")));
        this.chkAlleRegnskaber.Name = "chkAlleRegnskaber";
        this.chkAlleRegnskaber.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.chkAlleRegnskaber.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChkAlleRegnskaber_CheckedChanged);
        // 
        // btnGenindlaesRegnskab
        // 
        this.btnGenindlaesRegnskab.Caption = "Genindlæs forbrugsregnskab";
        this.btnGenindlaesRegnskab.Id = 90;
        this.btnGenindlaesRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGenindlaesRegnskab.ImageOptions.SvgImage")));
        this.btnGenindlaesRegnskab.Name = "btnGenindlaesRegnskab";
        this.btnGenindlaesRegnskab.Tag = "I;T;P;";
        this.btnGenindlaesRegnskab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGenindlaesRegnskab_ItemClick);
        // 
        // chkMineEjendomme
        // 
        this.chkMineEjendomme.Caption = "Mine Ejendomme";
        this.chkMineEjendomme.Id = 93;
        this.chkMineEjendomme.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkMineEjendomme.ImageOptions.SvgImage")));
        this.chkMineEjendomme.Name = "chkMineEjendomme";
        this.chkMineEjendomme.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.chkMineEjendomme.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChkMineEjendomme_CheckedChanged);
        // 
        // chkAlleEjendomme
        // 
        this.chkAlleEjendomme.Caption = "Alle Ejendomme";
        this.chkAlleEjendomme.Id = 94;
        this.chkAlleEjendomme.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("chkAlleEjendomme.ImageOptions.SvgImage")));
        this.chkAlleEjendomme.Name = "chkAlleEjendomme";
        this.chkAlleEjendomme.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        this.chkAlleEjendomme.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ChkAlleEjendomme_CheckedChanged);
        // 
        // BtnOmregnForbrugsRegnskab
        // 
        this.BtnOmregnForbrugsRegnskab.Caption = "Omregn forbrugsregnskab";
        this.BtnOmregnForbrugsRegnskab.Id = 95;
        this.BtnOmregnForbrugsRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnOmregnForbrugsRegnskab.ImageOptions.SvgImage")));
        this.BtnOmregnForbrugsRegnskab.Name = "BtnOmregnForbrugsRegnskab";
        this.BtnOmregnForbrugsRegnskab.Tag = "I;T;P;";
        this.BtnOmregnForbrugsRegnskab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnOmregnForbrugsRegnskab_ItemClick);
        // 
        // BtnAktiverForbrugsSted
        // 
        this.BtnAktiverForbrugsSted.Caption = "Aktiver forbrugssted";
        this.BtnAktiverForbrugsSted.Id = 96;
        this.BtnAktiverForbrugsSted.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnAktiverForbrugsSted.ImageOptions.SvgImage")));
        this.BtnAktiverForbrugsSted.Name = "BtnAktiverForbrugsSted";
        this.BtnAktiverForbrugsSted.Tag = "I";
        this.BtnAktiverForbrugsSted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnAktiverForbrugsSted_ItemClick);
        // 
        // TxtVersion
        // 
        this.TxtVersion.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.TxtVersion.Id = 98;
        this.TxtVersion.Name = "TxtVersion";
        // 
        // TxtDatabase
        // 
        this.TxtDatabase.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
        this.TxtDatabase.Id = 99;
        this.TxtDatabase.Name = "TxtDatabase";
        // 
        // ribbonPage1
        // 
        this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.propertiesRibbon,
            this.filterRibbon,
            this.ribbonRegnskab,
            this.ribbonPageGroupStatus});
        this.ribbonPage1.Name = "ribbonPage1";
        this.ribbonPage1.Text = "Main";
        // 
        // propertiesRibbon
        // 
        this.propertiesRibbon.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.propertiesRibbon.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("propertiesRibbon.ImageOptions.SvgImage")));
        this.propertiesRibbon.ItemLinks.Add(this.chkMineEjendomme);
        this.propertiesRibbon.ItemLinks.Add(this.chkAlleEjendomme);
        this.propertiesRibbon.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
        this.propertiesRibbon.Name = "propertiesRibbon";
        this.propertiesRibbon.Text = "Ejendomme";
        // 
        // filterRibbon
        // 
        this.filterRibbon.AllowTextClipping = false;
        this.filterRibbon.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.filterRibbon.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("filterRibbon.ImageOptions.SvgImage")));
        this.filterRibbon.ItemLinks.Add(this.checkItemAktive, true);
        this.filterRibbon.ItemLinks.Add(this.checkItemAfsluttede);
        this.filterRibbon.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
        this.filterRibbon.Name = "filterRibbon";
        this.filterRibbon.Text = "Filtrer regnskab";
        // 
        // ribbonRegnskab
        // 
        this.ribbonRegnskab.AllowTextClipping = false;
        this.ribbonRegnskab.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.ribbonRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonRegnskab.ImageOptions.SvgImage")));
        this.ribbonRegnskab.ItemLinks.Add(this.btnAktiverRegnskab);
        this.ribbonRegnskab.ItemLinks.Add(this.BtnAktiverForbrugsSted);
        this.ribbonRegnskab.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
        this.ribbonRegnskab.Name = "ribbonRegnskab";
        this.ribbonRegnskab.Text = "Regnskab";
        // 
        // ribbonPageGroupStatus
        // 
        this.ribbonPageGroupStatus.AllowTextClipping = false;
        this.ribbonPageGroupStatus.ItemLinks.Add(this.BtnStatus);
        this.ribbonPageGroupStatus.Name = "ribbonPageGroupStatus";
        this.ribbonPageGroupStatus.Text = "Status";
        // 
        // ribbonPageSynkronisering
        // 
        this.ribbonPageSynkronisering.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSynkronisering,
            this.ribbonPageGroupKorrektion,
            this.ribbonPageGroupAarsRegnskab,
            this.ribbonPageGroupSynkroniser});
        this.ribbonPageSynkronisering.Name = "ribbonPageSynkronisering";
        this.ribbonPageSynkronisering.Text = "Synkronisering";
        // 
        // ribbonPageGroupSynkronisering
        // 
        this.ribbonPageGroupSynkronisering.AllowTextClipping = false;
        this.ribbonPageGroupSynkronisering.ItemLinks.Add(this.btnGenindlaesForrigeMaaned);
        this.ribbonPageGroupSynkronisering.Name = "ribbonPageGroupSynkronisering";
        this.ribbonPageGroupSynkronisering.Tag = "";
        this.ribbonPageGroupSynkronisering.Text = "Synkronisering";
        // 
        // ribbonPageGroupKorrektion
        // 
        this.ribbonPageGroupKorrektion.ItemLinks.Add(this.txtPeriodeFra);
        this.ribbonPageGroupKorrektion.ItemLinks.Add(this.txtPeriodeTil);
        this.ribbonPageGroupKorrektion.ItemLinks.Add(this.BtnHentData);
        this.ribbonPageGroupKorrektion.ItemLinks.Add(this.BtnKorrigerPeriode);
        this.ribbonPageGroupKorrektion.Name = "ribbonPageGroupKorrektion";
        this.ribbonPageGroupKorrektion.Tag = "";
        this.ribbonPageGroupKorrektion.Text = "Korrektion";
        // 
        // ribbonPageGroupAarsRegnskab
        // 
        this.ribbonPageGroupAarsRegnskab.AllowTextClipping = false;
        this.ribbonPageGroupAarsRegnskab.ItemLinks.Add(this.BtnKorrigerAar);
        this.ribbonPageGroupAarsRegnskab.ItemLinks.Add(this.BtnAfslutRegnskab);
        this.ribbonPageGroupAarsRegnskab.Name = "ribbonPageGroupAarsRegnskab";
        this.ribbonPageGroupAarsRegnskab.Tag = "";
        this.ribbonPageGroupAarsRegnskab.Text = "Årsregnskab";
        // 
        // ribbonPageGroupSynkroniser
        // 
        this.ribbonPageGroupSynkroniser.ItemLinks.Add(this.BtnSendData);
        this.ribbonPageGroupSynkroniser.ItemLinks.Add(this.btnGenindlaesRegnskab);
        this.ribbonPageGroupSynkroniser.ItemLinks.Add(this.BtnOmregnForbrugsRegnskab);
        this.ribbonPageGroupSynkroniser.Name = "ribbonPageGroupSynkroniser";
        this.ribbonPageGroupSynkroniser.Tag = "W;I;T;E;P";
        this.ribbonPageGroupSynkroniser.Text = "Synkroniser";
        // 
        // ribbonPageRegnskabStatus
        // 
        this.ribbonPageRegnskabStatus.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupRegnskaber,
            this.ribbonPageGroupRegnskabStatusVisning});
        this.ribbonPageRegnskabStatus.Name = "ribbonPageRegnskabStatus";
        this.ribbonPageRegnskabStatus.Text = "Regnskab status";
        // 
        // ribbonPageGroupRegnskaber
        // 
        this.ribbonPageGroupRegnskaber.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.ribbonPageGroupRegnskaber.ItemLinks.Add(this.chkMineRegnskaber);
        this.ribbonPageGroupRegnskaber.ItemLinks.Add(this.chkAlleRegnskaber);
        this.ribbonPageGroupRegnskaber.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
        this.ribbonPageGroupRegnskaber.Name = "ribbonPageGroupRegnskaber";
        this.ribbonPageGroupRegnskaber.Text = "Regnskaber";
        // 
        // ribbonPageGroupRegnskabStatusVisning
        // 
        this.ribbonPageGroupRegnskabStatusVisning.ItemLinks.Add(this.RegnskabStatusVisOpsaetningRadioGroup);
        this.ribbonPageGroupRegnskabStatusVisning.Name = "ribbonPageGroupRegnskabStatusVisning";
        this.ribbonPageGroupRegnskabStatusVisning.Text = "Visning";
        // 
        // ribbonPageOpsaetning
        // 
        this.ribbonPageOpsaetning.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.settingsRibbon,
            this.ribbonPageGroupLeverandoer,
            this.ribbonPageGroupGrafOpsaetning,
            this.layoutRibbon});
        this.ribbonPageOpsaetning.Name = "ribbonPageOpsaetning";
        this.ribbonPageOpsaetning.Text = "Opsætning";
        // 
        // settingsRibbon
        // 
        this.settingsRibbon.AllowTextClipping = false;
        this.settingsRibbon.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.settingsRibbon.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("settingsRibbon.ImageOptions.SvgImage")));
        this.settingsRibbon.ItemLinks.Add(this.btnBrugerIndstillinger);
        this.settingsRibbon.ItemLinks.Add(this.btnSystemIndstillinger);
        this.settingsRibbon.Name = "settingsRibbon";
        this.settingsRibbon.Text = "Indstillinger";
        // 
        // ribbonPageGroupLeverandoer
        // 
        this.ribbonPageGroupLeverandoer.AllowTextClipping = false;
        this.ribbonPageGroupLeverandoer.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.ribbonPageGroupLeverandoer.ItemLinks.Add(this.btnLeverandoer);
        this.ribbonPageGroupLeverandoer.ItemLinks.Add(this.BtnEjendomApiKey);
        this.ribbonPageGroupLeverandoer.Name = "ribbonPageGroupLeverandoer";
        this.ribbonPageGroupLeverandoer.Text = "Leverandører";
        // 
        // ribbonPageGroupGrafOpsaetning
        // 
        this.ribbonPageGroupGrafOpsaetning.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonPageGroupGrafOpsaetning.ImageOptions.SvgImage")));
        this.ribbonPageGroupGrafOpsaetning.ItemLinks.Add(this.SkiftChartSourceRadioGroup);
        this.ribbonPageGroupGrafOpsaetning.Name = "ribbonPageGroupGrafOpsaetning";
        this.ribbonPageGroupGrafOpsaetning.Text = "Diagram Opsætning";
        // 
        // layoutRibbon
        // 
        this.layoutRibbon.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
        this.layoutRibbon.ItemLinks.Add(this.layoutGallery);
        this.layoutRibbon.Name = "layoutRibbon";
        this.layoutRibbon.Text = "Layout";
        // 
        // repositoryItemTextEdit2
        // 
        this.repositoryItemTextEdit2.AutoHeight = false;
        this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
        // 
        // repositoryItemDateEdit1
        // 
        this.repositoryItemDateEdit1.AutoHeight = false;
        this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // repositoryItemTextEdit3
        // 
        this.repositoryItemTextEdit3.AutoHeight = false;
        this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        // 
        // repositoryItemComboBox2
        // 
        this.repositoryItemComboBox2.AutoHeight = false;
        this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemCheckEdit2
        // 
        this.repositoryItemCheckEdit2.AutoHeight = false;
        this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
        // 
        // repositoryItemButtonEdit1
        // 
        this.repositoryItemButtonEdit1.AutoHeight = false;
        this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
        // 
        // repositoryItemCheckedComboBoxEdit1
        // 
        this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
        this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
        // 
        // repositoryItemCheckedComboBoxEdit2
        // 
        this.repositoryItemCheckedComboBoxEdit2.AutoHeight = false;
        this.repositoryItemCheckedComboBoxEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemCheckedComboBoxEdit2.Name = "repositoryItemCheckedComboBoxEdit2";
        // 
        // repositoryItemCheckedComboBoxEdit3
        // 
        this.repositoryItemCheckedComboBoxEdit3.AutoHeight = false;
        this.repositoryItemCheckedComboBoxEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemCheckedComboBoxEdit3.Name = "repositoryItemCheckedComboBoxEdit3";
        // 
        // repositoryItemComboBox3
        // 
        this.repositoryItemComboBox3.AutoHeight = false;
        this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
        // 
        // repositoryItemDateEdit3
        // 
        this.repositoryItemDateEdit3.AutoHeight = false;
        this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
        // 
        // repositoryItemDateEdit4
        // 
        this.repositoryItemDateEdit4.AutoHeight = false;
        this.repositoryItemDateEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEdit4.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEdit4.Name = "repositoryItemDateEdit4";
        // 
        // repositoryItemProgressBar1
        // 
        this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
        // 
        // repositoryItemProgressBar3
        // 
        this.repositoryItemProgressBar3.Name = "repositoryItemProgressBar3";
        // 
        // repositoryItemProgressBar4
        // 
        this.repositoryItemProgressBar4.Name = "repositoryItemProgressBar4";
        // 
        // repositoryItemDateEdit2
        // 
        this.repositoryItemDateEdit2.AutoHeight = false;
        this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        // 
        // 
        // 
        this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // repositoryItemTextEdit4
        // 
        this.repositoryItemTextEdit4.AutoHeight = false;
        this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
        // 
        // repositoryItemCheckEdit3
        // 
        this.repositoryItemCheckEdit3.AutoHeight = false;
        this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
        // 
        // repositoryItemComboBox4
        // 
        this.repositoryItemComboBox4.AutoHeight = false;
        this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
        // 
        // repositoryItemCheckedComboBoxEdit4
        // 
        this.repositoryItemCheckedComboBoxEdit4.AutoHeight = false;
        this.repositoryItemCheckedComboBoxEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemCheckedComboBoxEdit4.Name = "repositoryItemCheckedComboBoxEdit4";
        // 
        // repositoryItemCheckedComboBoxEdit5
        // 
        this.repositoryItemCheckedComboBoxEdit5.AutoHeight = false;
        this.repositoryItemCheckedComboBoxEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemCheckedComboBoxEdit5.Name = "repositoryItemCheckedComboBoxEdit5";
        // 
        // repositoryItemCheckEdit4
        // 
        this.repositoryItemCheckEdit4.AutoHeight = false;
        this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
        // 
        // repositoryItemCheckEdit5
        // 
        this.repositoryItemCheckEdit5.AutoHeight = false;
        this.repositoryItemCheckEdit5.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
        // 
        // repositoryItemButtonEdit2
        // 
        this.repositoryItemButtonEdit2.AutoHeight = false;
        this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
        // 
        // repositoryItemTextEdit5
        // 
        this.repositoryItemTextEdit5.AutoHeight = false;
        this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
        // 
        // ribbonStatusBar1
        // 
        this.ribbonStatusBar1.ItemLinks.Add(this.txtSidsteSync);
        this.ribbonStatusBar1.ItemLinks.Add(this.txtStatusLog);
        this.ribbonStatusBar1.ItemLinks.Add(this.TxtVersion);
        this.ribbonStatusBar1.ItemLinks.Add(this.TxtDatabase);
        this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 625);
        this.ribbonStatusBar1.Name = "ribbonStatusBar1";
        this.ribbonStatusBar1.Ribbon = this.ribbonControlRegnskabStatus;
        this.ribbonStatusBar1.Size = new System.Drawing.Size(1113, 24);
        // 
        // barEditItem1
        // 
        this.barEditItem1.Caption = "Søge Text: ";
        this.barEditItem1.Edit = this.repositoryItemTextEditPeriodeFra;
        this.barEditItem1.Id = 4;
        this.barEditItem1.Name = "barEditItem1";
        // 
        // ejendomGridControl
        // 
        this.ejendomGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ejendomGridControl.Location = new System.Drawing.Point(2, 2);
        this.ejendomGridControl.MainView = this.viewGrid;
        this.ejendomGridControl.Name = "ejendomGridControl";
        this.ejendomGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryEjendomPictureEdit});
        this.ejendomGridControl.Size = new System.Drawing.Size(1109, 222);
        this.ejendomGridControl.TabIndex = 1;
        this.ejendomGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewGrid,
            this.viewLayoutCarousel});
        this.ejendomGridControl.Click += new System.EventHandler(this.EjendomGridControl_Click);
        // 
        // viewGrid
        // 
        this.viewGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colAnlaegsNumre,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
        this.viewGrid.GridControl = this.ejendomGridControl;
        this.viewGrid.Name = "viewGrid";
        this.viewGrid.OptionsBehavior.Editable = false;
        this.viewGrid.OptionsBehavior.ReadOnly = true;
        this.viewGrid.OptionsFind.AlwaysVisible = true;
        this.viewGrid.OptionsFind.ClearFindOnClose = false;
        this.viewGrid.OptionsFind.FindNullPrompt = "Indtast din søgeterm";
        this.viewGrid.OptionsFind.FindPanelLocation = DevExpress.XtraGrid.Views.Grid.GridFindPanelLocation.Bottom;
        this.viewGrid.OptionsScrollAnnotations.ShowFocusedRow = DevExpress.Utils.DefaultBoolean.True;
        this.viewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewGrid_FocusedRowChanged);
        // 
        // gridColumn1
        // 
        this.gridColumn1.Caption = "Ejendom";
        this.gridColumn1.FieldName = "EjendomStreng";
        this.gridColumn1.Name = "gridColumn1";
        this.gridColumn1.Visible = true;
        this.gridColumn1.VisibleIndex = 0;
        this.gridColumn1.Width = 60;
        // 
        // colAnlaegsNumre
        // 
        this.colAnlaegsNumre.Caption = "Anlægsnumre";
        this.colAnlaegsNumre.FieldName = "AnlaegsNumre";
        this.colAnlaegsNumre.Name = "colAnlaegsNumre";
        this.colAnlaegsNumre.Visible = true;
        this.colAnlaegsNumre.VisibleIndex = 1;
        this.colAnlaegsNumre.Width = 105;
        // 
        // gridColumn2
        // 
        this.gridColumn2.FieldName = "EjendomNavn";
        this.gridColumn2.Name = "gridColumn2";
        this.gridColumn2.Visible = true;
        this.gridColumn2.VisibleIndex = 2;
        this.gridColumn2.Width = 105;
        // 
        // gridColumn3
        // 
        this.gridColumn3.FieldName = "Adresse1";
        this.gridColumn3.Name = "gridColumn3";
        this.gridColumn3.Visible = true;
        this.gridColumn3.VisibleIndex = 3;
        this.gridColumn3.Width = 105;
        // 
        // gridColumn4
        // 
        this.gridColumn4.FieldName = "Adresse2";
        this.gridColumn4.Name = "gridColumn4";
        this.gridColumn4.Visible = true;
        this.gridColumn4.VisibleIndex = 4;
        this.gridColumn4.Width = 105;
        // 
        // gridColumn5
        // 
        this.gridColumn5.FieldName = "PostNr";
        this.gridColumn5.Name = "gridColumn5";
        this.gridColumn5.Visible = true;
        this.gridColumn5.VisibleIndex = 5;
        this.gridColumn5.Width = 105;
        // 
        // gridColumn6
        // 
        this.gridColumn6.FieldName = "ByNavn";
        this.gridColumn6.Name = "gridColumn6";
        this.gridColumn6.Visible = true;
        this.gridColumn6.VisibleIndex = 6;
        this.gridColumn6.Width = 105;
        // 
        // gridColumn7
        // 
        this.gridColumn7.FieldName = "EjendomType";
        this.gridColumn7.Name = "gridColumn7";
        this.gridColumn7.Visible = true;
        this.gridColumn7.VisibleIndex = 7;
        this.gridColumn7.Width = 125;
        // 
        // repositoryEjendomPictureEdit
        // 
        this.repositoryEjendomPictureEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.repositoryEjendomPictureEdit.Appearance.Options.UseFont = true;
        this.repositoryEjendomPictureEdit.InitialImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("repositoryEjendomPictureEdit.InitialImageOptions.Image")));
        this.repositoryEjendomPictureEdit.InitialImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repositoryEjendomPictureEdit.InitialImageOptions.SvgImage")));
        this.repositoryEjendomPictureEdit.Name = "repositoryEjendomPictureEdit";
        this.repositoryEjendomPictureEdit.ReadOnly = true;
        this.repositoryEjendomPictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
        this.repositoryEjendomPictureEdit.SvgImageSize = new System.Drawing.Size(100, 100);
        // 
        // viewLayoutCarousel
        // 
        this.viewLayoutCarousel.CardCaptionFormat = "{2}, {3} ({8})";
        this.viewLayoutCarousel.CardMinSize = new System.Drawing.Size(92, 110);
        this.viewLayoutCarousel.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colEjendomStreng,
            this.colEjendomNavn,
            this.colAdresse1,
            this.colAdresse2,
            this.colPostNr,
            this.colByNavn,
            this.colEjendomType,
            this.colImage});
        this.viewLayoutCarousel.GridControl = this.ejendomGridControl;
        this.viewLayoutCarousel.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colEjendomType,
            this.layoutViewField_colEjendomNavn,
            this.layoutViewField_colEjendomStreng});
        this.viewLayoutCarousel.Name = "viewLayoutCarousel";
        this.viewLayoutCarousel.OptionsBehavior.AutoFocusCardOnScrolling = true;
        this.viewLayoutCarousel.OptionsBehavior.ReadOnly = true;
        this.viewLayoutCarousel.OptionsCarouselMode.CardCount = 25;
        this.viewLayoutCarousel.OptionsCarouselMode.Radius = 800;
        this.viewLayoutCarousel.OptionsFind.AlwaysVisible = true;
        this.viewLayoutCarousel.OptionsFind.ClearFindOnClose = false;
        this.viewLayoutCarousel.OptionsFind.FindNullPrompt = "Indtast din søgeterm";
        this.viewLayoutCarousel.OptionsView.ShowHeaderPanel = false;
        this.viewLayoutCarousel.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
        this.viewLayoutCarousel.TemplateCard = this.layoutViewCard1;
        this.viewLayoutCarousel.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewLayoutCarousel_FocusedRowChanged);
        this.viewLayoutCarousel.Click += new System.EventHandler(this.ViewLayoutCarousel_Click);
        // 
        // colEjendomStreng
        // 
        this.colEjendomStreng.FieldName = "EjendomStreng";
        this.colEjendomStreng.LayoutViewField = this.layoutViewField_colEjendomStreng;
        this.colEjendomStreng.Name = "colEjendomStreng";
        this.layoutViewField_colEjendomStreng.EditorPreferredWidth = 20;
        this.layoutViewField_colEjendomStreng.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField_colEjendomStreng.Name = "layoutViewField_colEjendomStreng";
        this.layoutViewField_colEjendomStreng.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField_colEjendomStreng.TextSize = new System.Drawing.Size(80, 13);
        // 
        // colEjendomNavn
        // 
        this.colEjendomNavn.FieldName = "EjendomNavn";
        this.colEjendomNavn.LayoutViewField = this.layoutViewField_colEjendomNavn;
        this.colEjendomNavn.Name = "colEjendomNavn";
        this.layoutViewField_colEjendomNavn.EditorPreferredWidth = 20;
        this.layoutViewField_colEjendomNavn.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField_colEjendomNavn.Name = "layoutViewField_colEjendomNavn";
        this.layoutViewField_colEjendomNavn.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField_colEjendomNavn.TextSize = new System.Drawing.Size(80, 13);
        // 
        // colAdresse1
        // 
        this.colAdresse1.FieldName = "Adresse1";
        this.colAdresse1.LayoutViewField = this.layoutViewField_colAdresse1;
        this.colAdresse1.Name = "colAdresse1";
        this.layoutViewField_colAdresse1.EditorPreferredWidth = 198;
        this.layoutViewField_colAdresse1.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField_colAdresse1.Name = "layoutViewField_colAdresse1";
        this.layoutViewField_colAdresse1.Size = new System.Drawing.Size(202, 24);
        this.layoutViewField_colAdresse1.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField_colAdresse1.TextVisible = false;
        // 
        // colAdresse2
        // 
        this.colAdresse2.FieldName = "Adresse2";
        this.colAdresse2.LayoutViewField = this.layoutViewField_colAdresse2;
        this.colAdresse2.Name = "colAdresse2";
        this.layoutViewField_colAdresse2.EditorPreferredWidth = 198;
        this.layoutViewField_colAdresse2.Location = new System.Drawing.Point(0, 24);
        this.layoutViewField_colAdresse2.Name = "layoutViewField_colAdresse2";
        this.layoutViewField_colAdresse2.Size = new System.Drawing.Size(202, 24);
        this.layoutViewField_colAdresse2.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField_colAdresse2.TextVisible = false;
        // 
        // colPostNr
        // 
        this.colPostNr.FieldName = "PostNr";
        this.colPostNr.LayoutViewField = this.layoutViewField_colPostNr;
        this.colPostNr.Name = "colPostNr";
        this.layoutViewField_colPostNr.EditorPreferredWidth = 37;
        this.layoutViewField_colPostNr.Location = new System.Drawing.Point(0, 48);
        this.layoutViewField_colPostNr.Name = "layoutViewField_colPostNr";
        this.layoutViewField_colPostNr.Size = new System.Drawing.Size(41, 24);
        this.layoutViewField_colPostNr.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField_colPostNr.TextVisible = false;
        // 
        // colByNavn
        // 
        this.colByNavn.FieldName = "ByNavn";
        this.colByNavn.LayoutViewField = this.layoutViewField_colByNavn;
        this.colByNavn.Name = "colByNavn";
        this.layoutViewField_colByNavn.EditorPreferredWidth = 157;
        this.layoutViewField_colByNavn.Location = new System.Drawing.Point(41, 48);
        this.layoutViewField_colByNavn.Name = "layoutViewField_colByNavn";
        this.layoutViewField_colByNavn.Size = new System.Drawing.Size(161, 24);
        this.layoutViewField_colByNavn.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField_colByNavn.TextVisible = false;
        // 
        // colEjendomType
        // 
        this.colEjendomType.FieldName = "EjendomType";
        this.colEjendomType.LayoutViewField = this.layoutViewField_colEjendomType;
        this.colEjendomType.Name = "colEjendomType";
        this.layoutViewField_colEjendomType.EditorPreferredWidth = 20;
        this.layoutViewField_colEjendomType.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField_colEjendomType.Name = "layoutViewField_colEjendomType";
        this.layoutViewField_colEjendomType.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField_colEjendomType.TextSize = new System.Drawing.Size(80, 13);
        // 
        // colImage
        // 
        this.colImage.FieldName = "Image";
        this.colImage.LayoutViewField = this.layoutViewField_colImage;
        this.colImage.Name = "colImage";
        this.layoutViewField_colImage.EditorPreferredWidth = 111;
        this.layoutViewField_colImage.Location = new System.Drawing.Point(202, 0);
        this.layoutViewField_colImage.Name = "layoutViewField_colImage";
        this.layoutViewField_colImage.Size = new System.Drawing.Size(115, 72);
        this.layoutViewField_colImage.StartNewLine = true;
        this.layoutViewField_colImage.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField_colImage.TextVisible = false;
        // 
        // layoutViewCard1
        // 
        this.layoutViewCard1.CustomizationFormText = "TemplateCard";
        this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colAdresse1,
            this.layoutViewField_colPostNr,
            this.layoutViewField_colImage,
            this.layoutViewField_colAdresse2,
            this.layoutViewField_colByNavn});
        this.layoutViewCard1.Name = "layoutViewTemplateCard";
        this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
        this.layoutViewCard1.Text = "TemplateCard";
        // 
        // ejendomBindingSource
        // 
        this.ejendomBindingSource.DataMember = "EjendomModel";
        // 
        // tileControlLayout
        // 
        this.tileControlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tileControlLayout.Location = new System.Drawing.Point(0, 0);
        this.tileControlLayout.MainView = this.tileViewLayout;
        this.tileControlLayout.Name = "tileControlLayout";
        this.tileControlLayout.Size = new System.Drawing.Size(671, 231);
        this.tileControlLayout.TabIndex = 3;
        this.tileControlLayout.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewLayout});
        this.tileControlLayout.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(this.TileControlLayout_FocusedViewChanged);
        // 
        // tileViewLayout
        // 
        this.tileViewLayout.Appearance.ItemFocused.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.tileViewLayout.Appearance.ItemFocused.Options.UseFont = true;
        this.tileViewLayout.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAar,
            this.colNavn,
            this.colSelskabNr,
            this.colEjendomNr,
            this.colOpkraevningsType,
            this.colRegnskabType,
            this.colRegnskabStart,
            this.colRegnskabSlut,
            this.colAnlaegsnr});
        this.tileViewLayout.FocusBorderColor = System.Drawing.Color.Blue;
        this.tileViewLayout.GridControl = this.tileControlLayout;
        this.tileViewLayout.Name = "tileViewLayout";
        this.tileViewLayout.OptionsBehavior.ReadOnly = true;
        this.tileViewLayout.OptionsSelection.MultiSelect = true;
        this.tileViewLayout.OptionsTiles.HighlightFocusedTileOnGridLoad = true;
        this.tileViewLayout.OptionsTiles.ItemSize = new System.Drawing.Size(303, 160);
        this.tileViewLayout.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.tileViewLayout.OptionsTiles.RowCount = 0;
        tableColumnDefinition1.Length.Value = 116D;
        tableColumnDefinition2.Length.Value = 67D;
        tableColumnDefinition3.Length.Value = 13D;
        tableColumnDefinition4.Length.Value = 0D;
        tableColumnDefinition5.Length.Value = 84D;
        this.tileViewLayout.TileColumns.Add(tableColumnDefinition1);
        this.tileViewLayout.TileColumns.Add(tableColumnDefinition2);
        this.tileViewLayout.TileColumns.Add(tableColumnDefinition3);
        this.tileViewLayout.TileColumns.Add(tableColumnDefinition4);
        this.tileViewLayout.TileColumns.Add(tableColumnDefinition5);
        tableRowDefinition1.Length.Value = 15D;
        tableRowDefinition2.Length.Value = 15D;
        tableRowDefinition3.Length.Value = 15D;
        tableRowDefinition4.Length.Value = 15D;
        tableRowDefinition5.Length.Value = 15D;
        tableRowDefinition6.Length.Value = 15D;
        this.tileViewLayout.TileRows.Add(tableRowDefinition1);
        this.tileViewLayout.TileRows.Add(tableRowDefinition2);
        this.tileViewLayout.TileRows.Add(tableRowDefinition3);
        this.tileViewLayout.TileRows.Add(tableRowDefinition4);
        this.tileViewLayout.TileRows.Add(tableRowDefinition5);
        this.tileViewLayout.TileRows.Add(tableRowDefinition6);
        tableSpan1.ColumnSpan = 5;
        tableSpan2.ColumnIndex = 1;
        tableSpan2.ColumnSpan = 4;
        tableSpan2.RowIndex = 5;
        tableSpan3.ColumnIndex = 1;
        tableSpan3.ColumnSpan = 4;
        tableSpan3.RowIndex = 4;
        tableSpan4.ColumnIndex = 1;
        tableSpan4.ColumnSpan = 4;
        tableSpan4.RowIndex = 3;
        tableSpan5.ColumnIndex = 1;
        tableSpan5.ColumnSpan = 4;
        tableSpan5.RowIndex = 1;
        tableSpan6.ColumnIndex = 2;
        tableSpan6.ColumnSpan = 2;
        tableSpan6.RowIndex = 2;
        this.tileViewLayout.TileSpans.Add(tableSpan1);
        this.tileViewLayout.TileSpans.Add(tableSpan2);
        this.tileViewLayout.TileSpans.Add(tableSpan3);
        this.tileViewLayout.TileSpans.Add(tableSpan4);
        this.tileViewLayout.TileSpans.Add(tableSpan5);
        this.tileViewLayout.TileSpans.Add(tableSpan6);
        tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopRight;
        tileViewItemElement1.Text = "";
        tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopRight;
        tileViewItemElement2.Column = this.colNavn;
        tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement2.Text = "colNavn";
        tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement3.Column = this.colOpkraevningsType;
        tileViewItemElement3.ColumnIndex = 1;
        tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement3.RowIndex = 3;
        tileViewItemElement3.Text = "colOpkraevningsType";
        tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement4.Column = this.colRegnskabType;
        tileViewItemElement4.ColumnIndex = 1;
        tileViewItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement4.RowIndex = 4;
        tileViewItemElement4.Text = "colRegnskabType";
        tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement5.Column = this.colAnlaegsnr;
        tileViewItemElement5.ColumnIndex = 1;
        tileViewItemElement5.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement5.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement5.RowIndex = 5;
        tileViewItemElement5.Text = "colBygningNr";
        tileViewItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement6.Column = this.colAar;
        tileViewItemElement6.ColumnIndex = 1;
        tileViewItemElement6.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement6.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement6.RowIndex = 1;
        tileViewItemElement6.Text = "colAar";
        tileViewItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement7.Column = this.colRegnskabStart;
        tileViewItemElement7.ColumnIndex = 1;
        tileViewItemElement7.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement7.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement7.RowIndex = 2;
        tileViewItemElement7.Text = "colRegnskabStart";
        tileViewItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement8.Column = this.colRegnskabSlut;
        tileViewItemElement8.ColumnIndex = 4;
        tileViewItemElement8.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement8.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement8.RowIndex = 2;
        tileViewItemElement8.Text = "colRegnskabSlut";
        tileViewItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement9.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement9.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement9.RowIndex = 2;
        tileViewItemElement9.Text = "Periode: ";
        tileViewItemElement9.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement10.ColumnIndex = 3;
        tileViewItemElement10.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement10.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement10.RowIndex = 2;
        tileViewItemElement10.Text = "-";
        tileViewItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement11.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement11.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement11.RowIndex = 1;
        tileViewItemElement11.Text = "År:";
        tileViewItemElement11.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement12.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement12.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement12.RowIndex = 3;
        tileViewItemElement12.Text = "Opkr. Type:";
        tileViewItemElement12.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement13.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement13.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement13.RowIndex = 4;
        tileViewItemElement13.Text = "Type:";
        tileViewItemElement13.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        tileViewItemElement14.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
        tileViewItemElement14.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
        tileViewItemElement14.RowIndex = 5;
        tileViewItemElement14.Text = "Anlægs Nr:";
        tileViewItemElement14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement1);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement2);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement3);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement4);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement5);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement6);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement7);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement8);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement9);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement10);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement11);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement12);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement13);
        this.tileViewLayout.TileTemplate.Add(tileViewItemElement14);
        this.tileViewLayout.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.TileViewLayout_FocusedRowChanged);
        this.tileViewLayout.DoubleClick += new System.EventHandler(this.TileViewLayout_DoubleClick);
        // 
        // colSelskabNr
        // 
        this.colSelskabNr.FieldName = "SelskabNr";
        this.colSelskabNr.Name = "colSelskabNr";
        this.colSelskabNr.Visible = true;
        this.colSelskabNr.VisibleIndex = 2;
        // 
        // colEjendomNr
        // 
        this.colEjendomNr.FieldName = "EjendomNr";
        this.colEjendomNr.Name = "colEjendomNr";
        this.colEjendomNr.Visible = true;
        this.colEjendomNr.VisibleIndex = 3;
        // 
        // lejemaalBindingSource
        // 
        this.lejemaalBindingSource.DataMember = "LejemaalModel";
        // 
        // loadejendommeTimer
        // 
        this.loadejendommeTimer.Interval = 400;
        this.loadejendommeTimer.Tick += new System.EventHandler(this.LoadTimer_Tick);
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.gridControlRegnskabStatus);
        this.panelMain.Controls.Add(this.ejendomGridControl);
        this.panelMain.Controls.Add(this.splitterControl1);
        this.panelMain.Controls.Add(this.splitContainerControl1);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 158);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new System.Drawing.Size(1113, 467);
        this.panelMain.TabIndex = 13;
        // 
        // gridControlRegnskabStatus
        // 
        this.gridControlRegnskabStatus.Location = new System.Drawing.Point(2, 303);
        this.gridControlRegnskabStatus.MainView = this.gridViewRegnskabStatus;
        this.gridControlRegnskabStatus.Name = "gridControlRegnskabStatus";
        this.gridControlRegnskabStatus.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repoBtnGodkendRegnskab});
        this.gridControlRegnskabStatus.Size = new System.Drawing.Size(1333, 110);
        this.gridControlRegnskabStatus.TabIndex = 4;
        this.gridControlRegnskabStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRegnskabStatus,
            this.layoutView1});
        this.gridControlRegnskabStatus.Visible = false;
        // 
        // gridViewRegnskabStatus
        // 
        this.gridViewRegnskabStatus.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEjendomStreng,
            this.colAnlaegNr,
            this.colRegnskabNavn,
            this.colLeverandoerNavn,
            this.colRegnskabStatus,
            this.colBelobBetalt,
            this.colBelobForbrugt,
            this.colGodkendtDato,
            this.colGodkendtAf,
            this.colSendtDato});
        this.gridViewRegnskabStatus.GridControl = this.gridControlRegnskabStatus;
        this.gridViewRegnskabStatus.Name = "gridViewRegnskabStatus";
        this.gridViewRegnskabStatus.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
        this.gridViewRegnskabStatus.OptionsFind.AlwaysVisible = true;
        this.gridViewRegnskabStatus.OptionsFind.ClearFindOnClose = false;
        this.gridViewRegnskabStatus.OptionsFind.FindNullPrompt = "Indtast din søgeterm";
        this.gridViewRegnskabStatus.OptionsFind.FindPanelLocation = DevExpress.XtraGrid.Views.Grid.GridFindPanelLocation.Bottom;
        this.gridViewRegnskabStatus.OptionsScrollAnnotations.ShowFocusedRow = DevExpress.Utils.DefaultBoolean.True;
        this.gridViewRegnskabStatus.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewRegnskabStatus_CustomDrawCell);
        this.gridViewRegnskabStatus.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridViewRegnskabStatus_InvalidRowException);
        this.gridViewRegnskabStatus.DoubleClick += new System.EventHandler(this.GridViewRegnskabStatus_DoubleClick);
        // 
        // gridColumnEjendomStreng
        // 
        this.gridColumnEjendomStreng.Caption = "Ejendom";
        this.gridColumnEjendomStreng.FieldName = "EjendomStreng";
        this.gridColumnEjendomStreng.Name = "gridColumnEjendomStreng";
        this.gridColumnEjendomStreng.OptionsColumn.AllowEdit = false;
        this.gridColumnEjendomStreng.Visible = true;
        this.gridColumnEjendomStreng.VisibleIndex = 0;
        // 
        // colAnlaegNr
        // 
        this.colAnlaegNr.Caption = "AnlægsNr";
        this.colAnlaegNr.FieldName = "AnlaegsNr";
        this.colAnlaegNr.Name = "colAnlaegNr";
        this.colAnlaegNr.OptionsColumn.AllowEdit = false;
        this.colAnlaegNr.OptionsEditForm.VisibleIndex = 1;
        this.colAnlaegNr.Visible = true;
        this.colAnlaegNr.VisibleIndex = 1;
        // 
        // colRegnskabNavn
        // 
        this.colRegnskabNavn.Caption = "Regnskab navn";
        this.colRegnskabNavn.FieldName = "RegnskabNavn";
        this.colRegnskabNavn.Name = "colRegnskabNavn";
        this.colRegnskabNavn.OptionsColumn.AllowEdit = false;
        this.colRegnskabNavn.UnboundType = DevExpress.Data.UnboundColumnType.String;
        this.colRegnskabNavn.Visible = true;
        this.colRegnskabNavn.VisibleIndex = 3;
        // 
        // colLeverandoerNavn
        // 
        this.colLeverandoerNavn.Caption = "Leverandør";
        this.colLeverandoerNavn.FieldName = "LeverandoerNavn";
        this.colLeverandoerNavn.Name = "colLeverandoerNavn";
        this.colLeverandoerNavn.OptionsColumn.AllowEdit = false;
        this.colLeverandoerNavn.UnboundType = DevExpress.Data.UnboundColumnType.String;
        this.colLeverandoerNavn.Visible = true;
        this.colLeverandoerNavn.VisibleIndex = 2;
        // 
        // colRegnskabStatus
        // 
        this.colRegnskabStatus.Caption = "Regnskab status";
        this.colRegnskabStatus.FieldName = "RegnskabStatus";
        this.colRegnskabStatus.Name = "colRegnskabStatus";
        this.colRegnskabStatus.OptionsColumn.AllowEdit = false;
        this.colRegnskabStatus.UnboundType = DevExpress.Data.UnboundColumnType.String;
        this.colRegnskabStatus.Visible = true;
        this.colRegnskabStatus.VisibleIndex = 4;
        // 
        // colBelobBetalt
        // 
        this.colBelobBetalt.Caption = "Belob betalt";
        this.colBelobBetalt.FieldName = "BelobBetalt";
        this.colBelobBetalt.Name = "colBelobBetalt";
        this.colBelobBetalt.OptionsColumn.AllowEdit = false;
        this.colBelobBetalt.Visible = true;
        this.colBelobBetalt.VisibleIndex = 5;
        // 
        // colBelobForbrugt
        // 
        this.colBelobForbrugt.Caption = "Belob forbrugt";
        this.colBelobForbrugt.FieldName = "BelobForbrugt";
        this.colBelobForbrugt.Name = "colBelobForbrugt";
        this.colBelobForbrugt.OptionsColumn.AllowEdit = false;
        this.colBelobForbrugt.Visible = true;
        this.colBelobForbrugt.VisibleIndex = 6;
        // 
        // colGodkendtDato
        // 
        this.colGodkendtDato.Caption = "Godkendt dato";
        this.colGodkendtDato.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
        this.colGodkendtDato.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        this.colGodkendtDato.FieldName = "GodkendtDato";
        this.colGodkendtDato.Name = "colGodkendtDato";
        this.colGodkendtDato.OptionsColumn.AllowEdit = false;
        this.colGodkendtDato.Visible = true;
        this.colGodkendtDato.VisibleIndex = 7;
        // 
        // colGodkendtAf
        // 
        this.colGodkendtAf.Caption = "Godkendt af";
        this.colGodkendtAf.FieldName = "GodkendtAf";
        this.colGodkendtAf.Name = "colGodkendtAf";
        this.colGodkendtAf.OptionsColumn.AllowEdit = false;
        this.colGodkendtAf.UnboundType = DevExpress.Data.UnboundColumnType.String;
        this.colGodkendtAf.Visible = true;
        this.colGodkendtAf.VisibleIndex = 8;
        // 
        // colSendtDato
        // 
        this.colSendtDato.Caption = "Sendt dato";
        this.colSendtDato.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
        this.colSendtDato.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        this.colSendtDato.FieldName = "SendtDato";
        this.colSendtDato.Name = "colSendtDato";
        this.colSendtDato.OptionsColumn.AllowEdit = false;
        this.colSendtDato.Visible = true;
        this.colSendtDato.VisibleIndex = 9;
        // 
        // repositoryItemPictureEdit1
        // 
        this.repositoryItemPictureEdit1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.repositoryItemPictureEdit1.Appearance.Options.UseFont = true;
        this.repositoryItemPictureEdit1.InitialImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("repositoryItemPictureEdit1.InitialImageOptions.Image")));
        this.repositoryItemPictureEdit1.InitialImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("repositoryItemPictureEdit1.InitialImageOptions.SvgImage")));
        this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
        this.repositoryItemPictureEdit1.ReadOnly = true;
        this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
        this.repositoryItemPictureEdit1.SvgImageSize = new System.Drawing.Size(100, 100);
        // 
        // repoBtnGodkendRegnskab
        // 
        this.repoBtnGodkendRegnskab.AutoHeight = false;
        editorButtonImageOptions2.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions2.SvgImage")));
        this.repoBtnGodkendRegnskab.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Godkendt regnskab", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
        this.repoBtnGodkendRegnskab.Name = "repoBtnGodkendRegnskab";
        this.repoBtnGodkendRegnskab.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.repoBtnGodkendRegnskab.Click += new System.EventHandler(this.RepoBtnGodkendRegnskab_Click);
        // 
        // layoutView1
        // 
        this.layoutView1.CardCaptionFormat = "{2}, {3} ({8})";
        this.layoutView1.CardMinSize = new System.Drawing.Size(92, 110);
        this.layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.layoutViewColumn1,
            this.layoutViewColumn2,
            this.layoutViewColumn3,
            this.layoutViewColumn4,
            this.layoutViewColumn5,
            this.layoutViewColumn6,
            this.layoutViewColumn7,
            this.layoutViewColumn8});
        this.layoutView1.GridControl = this.gridControlRegnskabStatus;
        this.layoutView1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField7,
            this.layoutViewField2,
            this.layoutViewField1});
        this.layoutView1.Name = "layoutView1";
        this.layoutView1.OptionsBehavior.AutoFocusCardOnScrolling = true;
        this.layoutView1.OptionsBehavior.ReadOnly = true;
        this.layoutView1.OptionsCarouselMode.CardCount = 25;
        this.layoutView1.OptionsCarouselMode.Radius = 800;
        this.layoutView1.OptionsFind.ClearFindOnClose = false;
        this.layoutView1.OptionsView.ShowHeaderPanel = false;
        this.layoutView1.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Carousel;
        this.layoutView1.TemplateCard = this.layoutViewCard2;
        // 
        // layoutViewColumn1
        // 
        this.layoutViewColumn1.FieldName = "EjendomStreng";
        this.layoutViewColumn1.LayoutViewField = this.layoutViewField1;
        this.layoutViewColumn1.Name = "layoutViewColumn1";
        this.layoutViewField1.EditorPreferredWidth = 20;
        this.layoutViewField1.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField1.Name = "layoutViewField1";
        this.layoutViewField1.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField1.TextSize = new System.Drawing.Size(80, 13);
        // 
        // layoutViewColumn2
        // 
        this.layoutViewColumn2.FieldName = "EjendomNavn";
        this.layoutViewColumn2.LayoutViewField = this.layoutViewField2;
        this.layoutViewColumn2.Name = "layoutViewColumn2";
        this.layoutViewField2.EditorPreferredWidth = 20;
        this.layoutViewField2.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField2.Name = "layoutViewField2";
        this.layoutViewField2.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField2.TextSize = new System.Drawing.Size(80, 13);
        // 
        // layoutViewColumn3
        // 
        this.layoutViewColumn3.FieldName = "Adresse1";
        this.layoutViewColumn3.LayoutViewField = this.layoutViewField3;
        this.layoutViewColumn3.Name = "layoutViewColumn3";
        this.layoutViewField3.EditorPreferredWidth = 198;
        this.layoutViewField3.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField3.Name = "layoutViewField3";
        this.layoutViewField3.Size = new System.Drawing.Size(202, 24);
        this.layoutViewField3.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField3.TextVisible = false;
        // 
        // layoutViewColumn4
        // 
        this.layoutViewColumn4.FieldName = "Adresse2";
        this.layoutViewColumn4.LayoutViewField = this.layoutViewField4;
        this.layoutViewColumn4.Name = "layoutViewColumn4";
        this.layoutViewField4.EditorPreferredWidth = 198;
        this.layoutViewField4.Location = new System.Drawing.Point(0, 24);
        this.layoutViewField4.Name = "layoutViewField4";
        this.layoutViewField4.Size = new System.Drawing.Size(202, 24);
        this.layoutViewField4.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField4.TextVisible = false;
        // 
        // layoutViewColumn5
        // 
        this.layoutViewColumn5.FieldName = "PostNr";
        this.layoutViewColumn5.LayoutViewField = this.layoutViewField5;
        this.layoutViewColumn5.Name = "layoutViewColumn5";
        this.layoutViewField5.EditorPreferredWidth = 37;
        this.layoutViewField5.Location = new System.Drawing.Point(0, 48);
        this.layoutViewField5.Name = "layoutViewField5";
        this.layoutViewField5.Size = new System.Drawing.Size(41, 24);
        this.layoutViewField5.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField5.TextVisible = false;
        // 
        // layoutViewColumn6
        // 
        this.layoutViewColumn6.FieldName = "ByNavn";
        this.layoutViewColumn6.LayoutViewField = this.layoutViewField6;
        this.layoutViewColumn6.Name = "layoutViewColumn6";
        this.layoutViewField6.EditorPreferredWidth = 157;
        this.layoutViewField6.Location = new System.Drawing.Point(41, 48);
        this.layoutViewField6.Name = "layoutViewField6";
        this.layoutViewField6.Size = new System.Drawing.Size(161, 24);
        this.layoutViewField6.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField6.TextVisible = false;
        // 
        // layoutViewColumn7
        // 
        this.layoutViewColumn7.FieldName = "EjendomType";
        this.layoutViewColumn7.LayoutViewField = this.layoutViewField7;
        this.layoutViewColumn7.Name = "layoutViewColumn7";
        this.layoutViewField7.EditorPreferredWidth = 20;
        this.layoutViewField7.Location = new System.Drawing.Point(0, 0);
        this.layoutViewField7.Name = "layoutViewField7";
        this.layoutViewField7.Size = new System.Drawing.Size(317, 72);
        this.layoutViewField7.TextSize = new System.Drawing.Size(80, 13);
        // 
        // layoutViewColumn8
        // 
        this.layoutViewColumn8.FieldName = "Image";
        this.layoutViewColumn8.LayoutViewField = this.layoutViewField8;
        this.layoutViewColumn8.Name = "layoutViewColumn8";
        this.layoutViewField8.EditorPreferredWidth = 111;
        this.layoutViewField8.Location = new System.Drawing.Point(202, 0);
        this.layoutViewField8.Name = "layoutViewField8";
        this.layoutViewField8.Size = new System.Drawing.Size(115, 72);
        this.layoutViewField8.StartNewLine = true;
        this.layoutViewField8.TextSize = new System.Drawing.Size(0, 0);
        this.layoutViewField8.TextVisible = false;
        // 
        // layoutViewCard2
        // 
        this.layoutViewCard2.CustomizationFormText = "TemplateCard";
        this.layoutViewCard2.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        this.layoutViewCard2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField3,
            this.layoutViewField5,
            this.layoutViewField8,
            this.layoutViewField4,
            this.layoutViewField6});
        this.layoutViewCard2.Name = "layoutViewTemplateCard";
        this.layoutViewCard2.OptionsItemText.TextToControlDistance = 5;
        this.layoutViewCard2.Text = "TemplateCard";
        // 
        // splitterControl1
        // 
        this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitterControl1.Location = new System.Drawing.Point(2, 224);
        this.splitterControl1.Name = "splitterControl1";
        this.splitterControl1.Size = new System.Drawing.Size(1109, 10);
        this.splitterControl1.TabIndex = 3;
        this.splitterControl1.TabStop = false;
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitContainerControl1.Location = new System.Drawing.Point(2, 234);
        this.splitContainerControl1.Name = "splitContainerControl1";
        this.splitContainerControl1.Panel1.Controls.Add(this.tileControlLayout);
        this.splitContainerControl1.Panel1.Text = "Panel1";
        this.splitContainerControl1.Panel2.Controls.Add(this.chartForbrugData);
        this.splitContainerControl1.Panel2.Text = "Panel2";
        this.splitContainerControl1.Size = new System.Drawing.Size(1109, 231);
        this.splitContainerControl1.SplitterPosition = 671;
        this.splitContainerControl1.TabIndex = 1;
        // 
        // chartForbrugData
        // 
        this.chartForbrugData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chartForbrugData.Legend.Name = "Default Legend";
        this.chartForbrugData.Location = new System.Drawing.Point(0, 0);
        this.chartForbrugData.Name = "chartForbrugData";
        this.chartForbrugData.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
        this.chartForbrugData.Size = new System.Drawing.Size(428, 231);
        this.chartForbrugData.TabIndex = 0;
        // 
        // loadChartTimer
        // 
        this.loadChartTimer.Interval = 900;
        this.loadChartTimer.Tick += new System.EventHandler(this.LoadChartTimer_Tick);
        // 
        // ribbonPageGroup4
        // 
        this.ribbonPageGroup4.Name = "ribbonPageGroup4";
        // 
        // barEditItem3
        // 
        this.barEditItem3.Edit = null;
        this.barEditItem3.Name = "barEditItem3";
        // 
        // repositoryItemProgressBar2
        // 
        this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
        // 
        // ribbonPageGroup1
        // 
        this.ribbonPageGroup1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonPageGroup1.ImageOptions.SvgImage")));
        this.ribbonPageGroup1.ItemLinks.Add(this.SkiftChartSourceRadioGroup);
        this.ribbonPageGroup1.Name = "ribbonPageGroup1";
        this.ribbonPageGroup1.Text = "Diagram Opsætning";
        // 
        // barEditItem2
        // 
        this.barEditItem2.Caption = "Vælg data";
        this.barEditItem2.Edit = this.repoRadioGroupSkiftChartSource;
        this.barEditItem2.EditHeight = 42;
        this.barEditItem2.EditWidth = 130;
        this.barEditItem2.Id = 76;
        this.barEditItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barEditItem2.ImageOptions.SvgImage")));
        this.barEditItem2.Name = "barEditItem2";
        // 
        // barCheckItem1
        // 
        this.barCheckItem1.Caption = "Alle ejendomme";
        this.barCheckItem1.Id = 89;
        this.barCheckItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem1.ImageOptions.SvgImage")));
        this.barCheckItem1.Name = "barCheckItem1";
        this.barCheckItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        // 
        // ForbrugsConnectMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1113, 649);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.ribbonStatusBar1);
        this.Controls.Add(this.ribbonControlRegnskabStatus);
        this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
        this.Name = "ForbrugsConnectMain";
        this.Ribbon = this.ribbonControlRegnskabStatus;
        this.StatusBar = this.ribbonStatusBar1;
        ((System.ComponentModel.ISupportInitialize)(this.ribbonControlRegnskabStatus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPeriodeFra)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeTil.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeTil)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeFra.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditPeriodeFra)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoRadioGroupSkiftChartSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ejendomGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryEjendomPictureEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewLayoutCarousel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomStreng)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomNavn)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAdresse1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAdresse2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colPostNr)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colByNavn)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colEjendomType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ejendomBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tileControlLayout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tileViewLayout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lejemaalBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
        this.panelMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabStatus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabStatus)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoBtnGodkendRegnskab)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewField8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
        this.splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
        this.splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chartForbrugData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlRegnskabStatus;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraGrid.GridControl ejendomGridControl;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private System.Windows.Forms.BindingSource ejendomBindingSource;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStatus;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraCharts.ChartControl chartForbrugData;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup settingsRibbon;

        private DevExpress.XtraGrid.Views.Tile.TileView tileViewLayout;
        private System.Windows.Forms.BindingSource lejemaalBindingSource;
        private DevExpress.XtraGrid.GridControl tileControlLayout;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup propertiesRibbon;
        private DevExpress.XtraBars.BarButtonItem btnGenindlaesForrigeMaaned;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManagerMain;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSynkronisering;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSynkronisering;
        private System.Windows.Forms.Timer loadejendommeTimer;
        private DevExpress.XtraGrid.Columns.TileViewColumn colNavn;
        private DevExpress.XtraGrid.Columns.TileViewColumn colOpkraevningsType;
        private DevExpress.XtraGrid.Columns.TileViewColumn colRegnskabType;
        private DevExpress.XtraGrid.Columns.TileViewColumn colAnlaegsnr;
        private DevExpress.XtraGrid.Columns.TileViewColumn colAar;
        private DevExpress.XtraGrid.Columns.TileViewColumn colRegnskabStart;
        private DevExpress.XtraGrid.Columns.TileViewColumn colRegnskabSlut;
        private DevExpress.XtraBars.BarStaticItem txtSidsteSync;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageRegnskabStatus;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRegnskabStatusVisning;
        private DevExpress.XtraBars.BarHeaderItem filterHeader;
        private DevExpress.XtraBars.BarEditItem filterSearchText;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditPeriodeFra;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup filterRibbon;
        private DevExpress.XtraBars.BarCheckItem checkItemAktive;
        private DevExpress.XtraBars.BarCheckItem checkItemAfsluttede;
        private DevExpress.XtraBars.BarHeaderItem layoutHeader;
        private DevExpress.XtraBars.RibbonGalleryBarItem layoutGallery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGrafOpsaetning;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup layoutRibbon;
        private DevExpress.XtraBars.BarHeaderItem searchRibbonHeader;
        private DevExpress.XtraBars.BarEditItem searchText;
        private DevExpress.XtraBars.BarButtonItem btnLeverandoer;
        private DevExpress.XtraBars.BarButtonItem btnOpkreavLejer;
        private DevExpress.XtraBars.BarButtonItem btnAktiverRegnskab;
        private DevExpress.XtraBars.BarEditItem toDateEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditPeriodeTil;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit5;
        private DevExpress.XtraGrid.GridControl gridControlRegnskabStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRegnskabStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEjendomStreng;
        private DevExpress.XtraGrid.Columns.GridColumn colLeverandoerNavn;
        private DevExpress.XtraGrid.Columns.GridColumn colRegnskabStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colBelobBetalt;
        private DevExpress.XtraGrid.Columns.GridColumn colBelobForbrugt;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonRegnskab;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem btnBrugerIndstillinger;
        private DevExpress.XtraBars.BarButtonItem btnSystemIndstillinger;
        private DevExpress.XtraBars.BarButtonItem BtnKorrigerAar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colAnlaegsNumre;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraBars.BarEditItem txtPeriodeTil;
        private DevExpress.XtraBars.BarEditItem txtPeriodeFra;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditPeriodeFra;
        private DevExpress.XtraBars.BarButtonItem BtnKorrigerPeriode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegnskabNavn;
        private System.Windows.Forms.Timer loadChartTimer;
        private DevExpress.XtraBars.BarCheckItem chkVisFindTekst;
        private DevExpress.XtraBars.BarButtonItem BtnStatus;
        private DevExpress.XtraBars.BarEditItem SkiftChartSourceRadioGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repoRadioGroupSkiftChartSource;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraBars.BarHeaderItem txtStatusLog;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarButtonItem BtnAfslutRegnskab;
        private DevExpress.XtraBars.BarButtonItem BtnHentData;
        private DevExpress.XtraGrid.Columns.GridColumn colAnlaegNr;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repoBtnGodkendRegnskab;
        private DevExpress.XtraBars.BarButtonItem BtnEjendomApiKey;
        private DevExpress.XtraGrid.Columns.GridColumn colGodkendtDato;
        private DevExpress.XtraGrid.Columns.GridColumn colGodkendtAf;
        private DevExpress.XtraBars.BarButtonItem BtnSendData;
        private DevExpress.XtraGrid.Columns.GridColumn colSendtDato;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;

        private DevExpress.XtraBars.BarEditItem RegnskabStatusVisOpsaetningRadioGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLeverandoer;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageOpsaetning;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private DevExpress.XtraBars.BarCheckItem chkMineRegnskaber;
        private DevExpress.XtraBars.BarCheckItem chkAlleRegnskaber;
        private DevExpress.XtraGrid.Views.Layout.LayoutView viewLayoutCarousel;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colEjendomStreng;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colEjendomNavn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colAdresse1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colAdresse2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colPostNr;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colByNavn;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colEjendomType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImage;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEjendomStreng;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEjendomNavn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAdresse1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAdresse2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colPostNr;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colByNavn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colEjendomType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colImage;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraBars.BarButtonItem btnGenindlaesRegnskab;
        private DevExpress.XtraBars.BarCheckItem chkMineEjendomme;
        private DevExpress.XtraBars.BarCheckItem chkAlleEjendomme;
        private DevExpress.XtraGrid.Columns.TileViewColumn colSelskabNr;
        private DevExpress.XtraGrid.Columns.TileViewColumn colEjendomNr;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField2;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField3;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn4;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField4;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn5;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField5;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn6;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField6;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn7;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField7;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn8;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField8;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard2;
        private DevExpress.XtraBars.BarButtonItem BtnOmregnForbrugsRegnskab;
        private DevExpress.XtraBars.BarButtonItem BtnAktiverForbrugsSted;
        private DevExpress.XtraGrid.Views.Grid.GridView viewGrid;
        private DevExpress.XtraBars.BarStaticItem TxtVersion;
        private DevExpress.XtraBars.BarStaticItem TxtDatabase;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKorrektion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAarsRegnskab;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSynkroniser;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupRegnskaber;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryEjendomPictureEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
    }
}
