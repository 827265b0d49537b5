namespace ForbrugsConnect
{
    partial class RegnskabStatusForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegnskabStatusForm));
            this.BtnGodkendRegnskab = new DevExpress.XtraEditors.SimpleButton();
            this.lblSendtDato = new DevExpress.XtraEditors.LabelControl();
            this.txtSendtDato = new DevExpress.XtraEditors.TextEdit();
            this.lblGodkendtAf = new DevExpress.XtraEditors.LabelControl();
            this.txtGodkendtAf = new DevExpress.XtraEditors.TextEdit();
            this.lblGodkendtDato = new DevExpress.XtraEditors.LabelControl();
            this.txtGodkendtDato = new DevExpress.XtraEditors.TextEdit();
            this.lblUdgifterIalt = new DevExpress.XtraEditors.LabelControl();
            this.txtUdgifterIalt = new DevExpress.XtraEditors.TextEdit();
            this.lblAcontoBetalt = new DevExpress.XtraEditors.LabelControl();
            this.txtAcontoBetalt = new DevExpress.XtraEditors.TextEdit();
            this.lblRegnskabNavn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtStatus = new DevExpress.XtraEditors.TextEdit();
            this.txtRegnskabNavn = new DevExpress.XtraEditors.TextEdit();
            this.groupRegnskabInfo = new DevExpress.XtraEditors.GroupControl();
            this.chkBruttoRegnskabJN = new DevExpress.XtraEditors.CheckEdit();
            this.chkAlleRegnskabsInformationerVedlagt = new DevExpress.XtraEditors.CheckEdit();
            this.BtnRedigerUdgift = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDeleteRegnskabUdgift = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCreateRegnskabUdgift = new DevExpress.XtraEditors.SimpleButton();
            this.txtOensketDatoForModtagelseAfAfregning = new DevExpress.XtraEditors.TextEdit();
            this.txtModtagetDato = new DevExpress.XtraEditors.TextEdit();
            this.lblOensketDatoForModtagelseAfAfregning = new DevExpress.XtraEditors.LabelControl();
            this.lblAfregningModtaget = new DevExpress.XtraEditors.LabelControl();
            this.lblModtagetDato = new DevExpress.XtraEditors.LabelControl();
            this.dtAfregningModtaget = new DevExpress.XtraEditors.DateEdit();
            this.groupOmkostrningsTyper = new DevExpress.XtraEditors.GroupControl();
            this.gridControlRegnskabOmkostninger = new DevExpress.XtraGrid.GridControl();
            this.gridViewRegnskabOmkostninger = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUdgiftType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOmkostningsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLookUpOmkTyper = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colKonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUdgift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeskrivelse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colForbrugsenheder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBraendselsType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLookUpBraendsel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colEnhed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoLookUpEnhed = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colStartMaengde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartMaengdeBelob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartMaengdeDato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSlutMaengde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSlutMaengdeBelob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSlutMaengdeDato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMoms = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCo2UdledningsMaengde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repoSearchLookUpOmkostningsTyper = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendtDato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodkendtAf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodkendtDato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUdgifterIalt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcontoBetalt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegnskabNavn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRegnskabInfo)).BeginInit();
            this.groupRegnskabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBruttoRegnskabJN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlleRegnskabsInformationerVedlagt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOensketDatoForModtagelseAfAfregning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModtagetDato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAfregningModtaget.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAfregningModtaget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOmkostrningsTyper)).BeginInit();
            this.groupOmkostrningsTyper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabOmkostninger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabOmkostninger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpOmkTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpBraendsel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpEnhed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpOmkostningsTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnGodkendRegnskab
            // 
            this.BtnGodkendRegnskab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtnGodkendRegnskab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnGodkendRegnskab.ImageOptions.SvgImage")));
            this.BtnGodkendRegnskab.Location = new System.Drawing.Point(2, 628);
            this.BtnGodkendRegnskab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnGodkendRegnskab.Name = "BtnGodkendRegnskab";
            this.BtnGodkendRegnskab.Size = new System.Drawing.Size(324, 39);
            this.BtnGodkendRegnskab.TabIndex = 15;
            this.BtnGodkendRegnskab.Text = "Godkend regnskab";
            this.BtnGodkendRegnskab.Click += new System.EventHandler(this.BtnGodkendRegnskab_Click);
            // 
            // lblSendtDato
            // 
            this.lblSendtDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSendtDato.Location = new System.Drawing.Point(5, 242);
            this.lblSendtDato.Name = "lblSendtDato";
            this.lblSendtDato.Size = new System.Drawing.Size(77, 13);
            this.lblSendtDato.TabIndex = 17;
            this.lblSendtDato.Text = "Regnskab sendt";
            // 
            // txtSendtDato
            // 
            this.txtSendtDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSendtDato.Enabled = false;
            this.txtSendtDato.Location = new System.Drawing.Point(148, 235);
            this.txtSendtDato.Name = "txtSendtDato";
            this.txtSendtDato.Size = new System.Drawing.Size(175, 20);
            this.txtSendtDato.TabIndex = 6;
            // 
            // lblGodkendtAf
            // 
            this.lblGodkendtAf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGodkendtAf.Location = new System.Drawing.Point(5, 209);
            this.lblGodkendtAf.Name = "lblGodkendtAf";
            this.lblGodkendtAf.Size = new System.Drawing.Size(60, 13);
            this.lblGodkendtAf.TabIndex = 17;
            this.lblGodkendtAf.Text = "Godkendt af";
            // 
            // txtGodkendtAf
            // 
            this.txtGodkendtAf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGodkendtAf.Enabled = false;
            this.txtGodkendtAf.Location = new System.Drawing.Point(148, 202);
            this.txtGodkendtAf.Name = "txtGodkendtAf";
            this.txtGodkendtAf.Size = new System.Drawing.Size(175, 20);
            this.txtGodkendtAf.TabIndex = 5;
            // 
            // lblGodkendtDato
            // 
            this.lblGodkendtDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGodkendtDato.Location = new System.Drawing.Point(5, 176);
            this.lblGodkendtDato.Name = "lblGodkendtDato";
            this.lblGodkendtDato.Size = new System.Drawing.Size(71, 13);
            this.lblGodkendtDato.TabIndex = 17;
            this.lblGodkendtDato.Text = "Godkendt dato";
            // 
            // txtGodkendtDato
            // 
            this.txtGodkendtDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGodkendtDato.EditValue = "";
            this.txtGodkendtDato.Enabled = false;
            this.txtGodkendtDato.Location = new System.Drawing.Point(148, 169);
            this.txtGodkendtDato.Name = "txtGodkendtDato";
            this.txtGodkendtDato.Size = new System.Drawing.Size(175, 20);
            this.txtGodkendtDato.TabIndex = 4;
            // 
            // lblUdgifterIalt
            // 
            this.lblUdgifterIalt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUdgifterIalt.Location = new System.Drawing.Point(5, 143);
            this.lblUdgifterIalt.Name = "lblUdgifterIalt";
            this.lblUdgifterIalt.Size = new System.Drawing.Size(56, 13);
            this.lblUdgifterIalt.TabIndex = 17;
            this.lblUdgifterIalt.Text = "Udgifter ialt";
            // 
            // txtUdgifterIalt
            // 
            this.txtUdgifterIalt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUdgifterIalt.Enabled = false;
            this.txtUdgifterIalt.Location = new System.Drawing.Point(148, 136);
            this.txtUdgifterIalt.Name = "txtUdgifterIalt";
            this.txtUdgifterIalt.Properties.ReadOnly = true;
            this.txtUdgifterIalt.Size = new System.Drawing.Size(175, 20);
            this.txtUdgifterIalt.TabIndex = 3;
            this.txtUdgifterIalt.EditValueChanged += new System.EventHandler(this.TxtBelobForbrugt_EditValueChanged);
            // 
            // lblAcontoBetalt
            // 
            this.lblAcontoBetalt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcontoBetalt.Location = new System.Drawing.Point(5, 110);
            this.lblAcontoBetalt.Name = "lblAcontoBetalt";
            this.lblAcontoBetalt.Size = new System.Drawing.Size(65, 13);
            this.lblAcontoBetalt.TabIndex = 15;
            this.lblAcontoBetalt.Text = "Aconto betalt";
            // 
            // txtAcontoBetalt
            // 
            this.txtAcontoBetalt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcontoBetalt.Enabled = false;
            this.txtAcontoBetalt.Location = new System.Drawing.Point(148, 103);
            this.txtAcontoBetalt.Name = "txtAcontoBetalt";
            this.txtAcontoBetalt.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAcontoBetalt.Size = new System.Drawing.Size(175, 20);
            this.txtAcontoBetalt.TabIndex = 2;
            this.txtAcontoBetalt.EditValueChanged += new System.EventHandler(this.TxtBelobBetalt_EditValueChanged);
            // 
            // lblRegnskabNavn
            // 
            this.lblRegnskabNavn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegnskabNavn.Location = new System.Drawing.Point(5, 44);
            this.lblRegnskabNavn.Name = "lblRegnskabNavn";
            this.lblRegnskabNavn.Size = new System.Drawing.Size(47, 13);
            this.lblRegnskabNavn.TabIndex = 11;
            this.lblRegnskabNavn.Text = "Regnskab";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(5, 77);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(31, 13);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status";
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.Enabled = false;
            this.txtStatus.Location = new System.Drawing.Point(148, 70);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(175, 20);
            this.txtStatus.TabIndex = 1;
            // 
            // txtRegnskabNavn
            // 
            this.txtRegnskabNavn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegnskabNavn.Enabled = false;
            this.txtRegnskabNavn.Location = new System.Drawing.Point(148, 37);
            this.txtRegnskabNavn.Name = "txtRegnskabNavn";
            this.txtRegnskabNavn.Size = new System.Drawing.Size(175, 20);
            this.txtRegnskabNavn.TabIndex = 0;
            // 
            // groupRegnskabInfo
            // 
            this.groupRegnskabInfo.Controls.Add(this.chkBruttoRegnskabJN);
            this.groupRegnskabInfo.Controls.Add(this.chkAlleRegnskabsInformationerVedlagt);
            this.groupRegnskabInfo.Controls.Add(this.BtnGodkendRegnskab);
            this.groupRegnskabInfo.Controls.Add(this.BtnRedigerUdgift);
            this.groupRegnskabInfo.Controls.Add(this.BtnDeleteRegnskabUdgift);
            this.groupRegnskabInfo.Controls.Add(this.BtnCreateRegnskabUdgift);
            this.groupRegnskabInfo.Controls.Add(this.lblRegnskabNavn);
            this.groupRegnskabInfo.Controls.Add(this.lblAcontoBetalt);
            this.groupRegnskabInfo.Controls.Add(this.txtAcontoBetalt);
            this.groupRegnskabInfo.Controls.Add(this.lblGodkendtAf);
            this.groupRegnskabInfo.Controls.Add(this.txtRegnskabNavn);
            this.groupRegnskabInfo.Controls.Add(this.txtOensketDatoForModtagelseAfAfregning);
            this.groupRegnskabInfo.Controls.Add(this.txtModtagetDato);
            this.groupRegnskabInfo.Controls.Add(this.txtSendtDato);
            this.groupRegnskabInfo.Controls.Add(this.txtUdgifterIalt);
            this.groupRegnskabInfo.Controls.Add(this.txtStatus);
            this.groupRegnskabInfo.Controls.Add(this.txtGodkendtAf);
            this.groupRegnskabInfo.Controls.Add(this.lblOensketDatoForModtagelseAfAfregning);
            this.groupRegnskabInfo.Controls.Add(this.lblAfregningModtaget);
            this.groupRegnskabInfo.Controls.Add(this.lblModtagetDato);
            this.groupRegnskabInfo.Controls.Add(this.lblSendtDato);
            this.groupRegnskabInfo.Controls.Add(this.lblStatus);
            this.groupRegnskabInfo.Controls.Add(this.lblUdgifterIalt);
            this.groupRegnskabInfo.Controls.Add(this.txtGodkendtDato);
            this.groupRegnskabInfo.Controls.Add(this.lblGodkendtDato);
            this.groupRegnskabInfo.Controls.Add(this.dtAfregningModtaget);
            this.groupRegnskabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRegnskabInfo.Location = new System.Drawing.Point(3, 3);
            this.groupRegnskabInfo.Name = "groupRegnskabInfo";
            this.groupRegnskabInfo.Size = new System.Drawing.Size(328, 669);
            this.groupRegnskabInfo.TabIndex = 21;
            this.groupRegnskabInfo.Text = "Regnskab";
            // 
            // chkBruttoRegnskabJN
            // 
            this.chkBruttoRegnskabJN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBruttoRegnskabJN.EditValue = true;
            this.chkBruttoRegnskabJN.Location = new System.Drawing.Point(5, 400);
            this.chkBruttoRegnskabJN.Name = "chkBruttoRegnskabJN";
            this.chkBruttoRegnskabJN.Properties.Caption = "Brutto regnskab";
            this.chkBruttoRegnskabJN.Size = new System.Drawing.Size(320, 20);
            this.chkBruttoRegnskabJN.TabIndex = 11;
            this.chkBruttoRegnskabJN.Visible = false;
            this.chkBruttoRegnskabJN.CheckedChanged += new System.EventHandler(this.ChkBruttoRegnskabJN_CheckedChanged);
            // 
            // chkAlleRegnskabsInformationerVedlagt
            // 
            this.chkAlleRegnskabsInformationerVedlagt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAlleRegnskabsInformationerVedlagt.EditValue = true;
            this.chkAlleRegnskabsInformationerVedlagt.Location = new System.Drawing.Point(5, 374);
            this.chkAlleRegnskabsInformationerVedlagt.Name = "chkAlleRegnskabsInformationerVedlagt";
            this.chkAlleRegnskabsInformationerVedlagt.Properties.Caption = "Alle relevante regnskabsinformationer er vedlagt";
            this.chkAlleRegnskabsInformationerVedlagt.Size = new System.Drawing.Size(320, 20);
            this.chkAlleRegnskabsInformationerVedlagt.TabIndex = 10;
            this.chkAlleRegnskabsInformationerVedlagt.CheckedChanged += new System.EventHandler(this.ChkAlleRegnskabsInformationerVedlagt_CheckedChanged);
            // 
            // BtnRedigerUdgift
            // 
            this.BtnRedigerUdgift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRedigerUdgift.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnRedigerUdgift.ImageOptions.SvgImage")));
            this.BtnRedigerUdgift.Location = new System.Drawing.Point(5, 479);
            this.BtnRedigerUdgift.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnRedigerUdgift.Name = "BtnRedigerUdgift";
            this.BtnRedigerUdgift.Size = new System.Drawing.Size(320, 35);
            this.BtnRedigerUdgift.TabIndex = 13;
            this.BtnRedigerUdgift.Text = "Rediger udgift";
            this.BtnRedigerUdgift.Click += new System.EventHandler(this.BtnRedigerUdgift_Click);
            // 
            // BtnDeleteRegnskabUdgift
            // 
            this.BtnDeleteRegnskabUdgift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDeleteRegnskabUdgift.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnDeleteRegnskabUdgift.ImageOptions.SvgImage")));
            this.BtnDeleteRegnskabUdgift.Location = new System.Drawing.Point(3, 518);
            this.BtnDeleteRegnskabUdgift.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDeleteRegnskabUdgift.Name = "BtnDeleteRegnskabUdgift";
            this.BtnDeleteRegnskabUdgift.Size = new System.Drawing.Size(323, 35);
            this.BtnDeleteRegnskabUdgift.TabIndex = 14;
            this.BtnDeleteRegnskabUdgift.Text = "Slet udgift";
            this.BtnDeleteRegnskabUdgift.Click += new System.EventHandler(this.BtnDeleteUdgift_Click);
            // 
            // BtnCreateRegnskabUdgift
            // 
            this.BtnCreateRegnskabUdgift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCreateRegnskabUdgift.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnCreateRegnskabUdgift.ImageOptions.SvgImage")));
            this.BtnCreateRegnskabUdgift.Location = new System.Drawing.Point(5, 439);
            this.BtnCreateRegnskabUdgift.Name = "BtnCreateRegnskabUdgift";
            this.BtnCreateRegnskabUdgift.Size = new System.Drawing.Size(320, 35);
            this.BtnCreateRegnskabUdgift.TabIndex = 12;
            this.BtnCreateRegnskabUdgift.Text = "Opret udgift";
            this.BtnCreateRegnskabUdgift.Click += new System.EventHandler(this.BtnCreateRegnskabUdgift_Click);
            // 
            // txtOensketDatoForModtagelseAfAfregning
            // 
            this.txtOensketDatoForModtagelseAfAfregning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOensketDatoForModtagelseAfAfregning.Enabled = false;
            this.txtOensketDatoForModtagelseAfAfregning.Location = new System.Drawing.Point(248, 334);
            this.txtOensketDatoForModtagelseAfAfregning.Name = "txtOensketDatoForModtagelseAfAfregning";
            this.txtOensketDatoForModtagelseAfAfregning.Size = new System.Drawing.Size(74, 20);
            this.txtOensketDatoForModtagelseAfAfregning.TabIndex = 9;
            // 
            // txtModtagetDato
            // 
            this.txtModtagetDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtModtagetDato.Enabled = false;
            this.txtModtagetDato.Location = new System.Drawing.Point(148, 268);
            this.txtModtagetDato.Name = "txtModtagetDato";
            this.txtModtagetDato.Size = new System.Drawing.Size(175, 20);
            this.txtModtagetDato.TabIndex = 7;
            // 
            // lblOensketDatoForModtagelseAfAfregning
            // 
            this.lblOensketDatoForModtagelseAfAfregning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOensketDatoForModtagelseAfAfregning.Location = new System.Drawing.Point(5, 341);
            this.lblOensketDatoForModtagelseAfAfregning.Name = "lblOensketDatoForModtagelseAfAfregning";
            this.lblOensketDatoForModtagelseAfAfregning.Size = new System.Drawing.Size(235, 13);
            this.lblOensketDatoForModtagelseAfAfregning.TabIndex = 9;
            this.lblOensketDatoForModtagelseAfAfregning.Text = "Ønsket dato for modtagelse af forbrugsregnskab";
            // 
            // lblAfregningModtaget
            // 
            this.lblAfregningModtaget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAfregningModtaget.Location = new System.Drawing.Point(5, 308);
            this.lblAfregningModtaget.Name = "lblAfregningModtaget";
            this.lblAfregningModtaget.Size = new System.Drawing.Size(96, 13);
            this.lblAfregningModtaget.TabIndex = 17;
            this.lblAfregningModtaget.Text = "Afregning modtaget";
            this.lblAfregningModtaget.ToolTip = "Afregning modtaget fra forsyningsanlægget. Skal udfyldes hvis det er et kollektivt varmeanlæg";
            this.lblAfregningModtaget.ToolTipTitle = "Forsyningsanlæggets afregning";
            // 
            // lblModtagetDato
            // 
            this.lblModtagetDato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModtagetDato.Location = new System.Drawing.Point(5, 275);
            this.lblModtagetDato.Name = "lblModtagetDato";
            this.lblModtagetDato.Size = new System.Drawing.Size(136, 13);
            this.lblModtagetDato.TabIndex = 17;
            this.lblModtagetDato.Text = "Forbrugsregnskab modtaget";
            // 
            // dtAfregningModtaget
            // 
            this.dtAfregningModtaget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtAfregningModtaget.EditValue = null;
            this.dtAfregningModtaget.Location = new System.Drawing.Point(148, 301);
            this.dtAfregningModtaget.Name = "dtAfregningModtaget";
            this.dtAfregningModtaget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtAfregningModtaget.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtAfregningModtaget.Properties.DisplayFormat.FormatString = "";
            this.dtAfregningModtaget.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtAfregningModtaget.Properties.EditFormat.FormatString = "";
            this.dtAfregningModtaget.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtAfregningModtaget.Properties.MaskSettings.Set("mask", "");
            this.dtAfregningModtaget.Size = new System.Drawing.Size(175, 20);
            this.dtAfregningModtaget.TabIndex = 8;
            this.dtAfregningModtaget.Tag = "";
            this.dtAfregningModtaget.ToolTip = "Afregning modtaget fra forsyningsanlægget. Skal udfyldes hvis det er et kollektivt varmeanlæg";
            this.dtAfregningModtaget.ToolTipTitle = "Forsyningsanlæggets afregning";
            this.dtAfregningModtaget.EditValueChanged += new System.EventHandler(this.DtAfregningModtaget_EditValueChanged);
            this.dtAfregningModtaget.Click += new System.EventHandler(this.DtAfregningModtaget_Click);
            // 
            // groupOmkostrningsTyper
            // 
            this.groupOmkostrningsTyper.Controls.Add(this.gridControlRegnskabOmkostninger);
            this.groupOmkostrningsTyper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOmkostrningsTyper.Location = new System.Drawing.Point(0, 0);
            this.groupOmkostrningsTyper.Name = "groupOmkostrningsTyper";
            this.groupOmkostrningsTyper.Size = new System.Drawing.Size(594, 675);
            this.groupOmkostrningsTyper.TabIndex = 0;
            this.groupOmkostrningsTyper.Text = "Udgifter";
            // 
            // gridControlRegnskabOmkostninger
            // 
            this.gridControlRegnskabOmkostninger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRegnskabOmkostninger.EmbeddedNavigator.Buttons.Append.Tag = "NewRow";
            this.gridControlRegnskabOmkostninger.Location = new System.Drawing.Point(2, 23);
            this.gridControlRegnskabOmkostninger.MainView = this.gridViewRegnskabOmkostninger;
            this.gridControlRegnskabOmkostninger.Name = "gridControlRegnskabOmkostninger";
            this.gridControlRegnskabOmkostninger.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoLookUpOmkTyper,
            this.repoLookUpBraendsel,
            this.repoLookUpEnhed});
            this.gridControlRegnskabOmkostninger.Size = new System.Drawing.Size(590, 650);
            this.gridControlRegnskabOmkostninger.TabIndex = 0;
            this.gridControlRegnskabOmkostninger.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRegnskabOmkostninger});
            // 
            // gridViewRegnskabOmkostninger
            // 
            this.gridViewRegnskabOmkostninger.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colUdgiftType,
            this.colOmkostningsType,
            this.colKonto,
            this.colUdgift,
            this.colBeskrivelse,
            this.colForbrugsenheder,
            this.colBraendselsType,
            this.colEnhed,
            this.colStartMaengde,
            this.colStartMaengdeBelob,
            this.colStartMaengdeDato,
            this.colSlutMaengde,
            this.colSlutMaengdeBelob,
            this.colSlutMaengdeDato,
            this.colMoms,
            this.colCo2UdledningsMaengde});
            this.gridViewRegnskabOmkostninger.GridControl = this.gridControlRegnskabOmkostninger;
            this.gridViewRegnskabOmkostninger.Name = "gridViewRegnskabOmkostninger";
            this.gridViewRegnskabOmkostninger.OptionsBehavior.Editable = false;
            this.gridViewRegnskabOmkostninger.OptionsView.ShowGroupPanel = false;
            this.gridViewRegnskabOmkostninger.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewRegnskabOmkostninger_CellValueChanged);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "DsForbrugLeverandoerAcRegnskabEjdUdgifterId";
            this.colId.MinWidth = 27;
            this.colId.Name = "colId";
            this.colId.Width = 101;
            // 
            // colUdgiftType
            // 
            this.colUdgiftType.Caption = "Primær udgift";
            this.colUdgiftType.FieldName = "PrimaerUdgiftJn";
            this.colUdgiftType.Name = "colUdgiftType";
            // 
            // colOmkostningsType
            // 
            this.colOmkostningsType.Caption = "OmkostningsType";
            this.colOmkostningsType.ColumnEdit = this.repoLookUpOmkTyper;
            this.colOmkostningsType.FieldName = "OmkostningsType";
            this.colOmkostningsType.Name = "colOmkostningsType";
            this.colOmkostningsType.Visible = true;
            this.colOmkostningsType.VisibleIndex = 0;
            this.colOmkostningsType.Width = 62;
            // 
            // repoLookUpOmkTyper
            // 
            this.repoLookUpOmkTyper.AutoHeight = false;
            this.repoLookUpOmkTyper.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.repoLookUpOmkTyper.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoLookUpOmkTyper.Name = "repoLookUpOmkTyper";
            // 
            // colKonto
            // 
            this.colKonto.Caption = "Konto";
            this.colKonto.FieldName = "Konto";
            this.colKonto.MinWidth = 27;
            this.colKonto.Name = "colKonto";
            this.colKonto.Visible = true;
            this.colKonto.VisibleIndex = 1;
            this.colKonto.Width = 82;
            // 
            // colUdgift
            // 
            this.colUdgift.Caption = "Udgift";
            this.colUdgift.FieldName = "Udgift";
            this.colUdgift.MinWidth = 27;
            this.colUdgift.Name = "colUdgift";
            this.colUdgift.Visible = true;
            this.colUdgift.VisibleIndex = 2;
            this.colUdgift.Width = 82;
            // 
            // colBeskrivelse
            // 
            this.colBeskrivelse.Caption = "Udgift beskrivelse";
            this.colBeskrivelse.FieldName = "Beskrivelse";
            this.colBeskrivelse.MinWidth = 24;
            this.colBeskrivelse.Name = "colBeskrivelse";
            this.colBeskrivelse.Visible = true;
            this.colBeskrivelse.VisibleIndex = 3;
            this.colBeskrivelse.Width = 108;
            // 
            // colForbrugsenheder
            // 
            this.colForbrugsenheder.Caption = "Forbrugsenheder";
            this.colForbrugsenheder.FieldName = "Forbrugsenheder";
            this.colForbrugsenheder.MinWidth = 27;
            this.colForbrugsenheder.Name = "colForbrugsenheder";
            this.colForbrugsenheder.Visible = true;
            this.colForbrugsenheder.VisibleIndex = 4;
            this.colForbrugsenheder.Width = 82;
            // 
            // colBraendselsType
            // 
            this.colBraendselsType.Caption = "BrændselsType";
            this.colBraendselsType.ColumnEdit = this.repoLookUpBraendsel;
            this.colBraendselsType.FieldName = "BraendselsType";
            this.colBraendselsType.Name = "colBraendselsType";
            this.colBraendselsType.Visible = true;
            this.colBraendselsType.VisibleIndex = 5;
            this.colBraendselsType.Width = 49;
            // 
            // repoLookUpBraendsel
            // 
            this.repoLookUpBraendsel.AutoHeight = false;
            this.repoLookUpBraendsel.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.repoLookUpBraendsel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoLookUpBraendsel.Name = "repoLookUpBraendsel";
            this.repoLookUpBraendsel.NullText = "";
            // 
            // colEnhed
            // 
            this.colEnhed.Caption = "EnhedsType";
            this.colEnhed.ColumnEdit = this.repoLookUpEnhed;
            this.colEnhed.FieldName = "EnhedsType";
            this.colEnhed.Name = "colEnhed";
            this.colEnhed.Visible = true;
            this.colEnhed.VisibleIndex = 6;
            this.colEnhed.Width = 51;
            // 
            // repoLookUpEnhed
            // 
            this.repoLookUpEnhed.AutoHeight = false;
            this.repoLookUpEnhed.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.repoLookUpEnhed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoLookUpEnhed.Name = "repoLookUpEnhed";
            this.repoLookUpEnhed.NullText = "";
            // 
            // colStartMaengde
            // 
            this.colStartMaengde.Caption = "Start mængde";
            this.colStartMaengde.FieldName = "StartMaengde";
            this.colStartMaengde.MinWidth = 27;
            this.colStartMaengde.Name = "colStartMaengde";
            this.colStartMaengde.Visible = true;
            this.colStartMaengde.VisibleIndex = 7;
            this.colStartMaengde.Width = 72;
            // 
            // colStartMaengdeBelob
            // 
            this.colStartMaengdeBelob.Caption = "Start mængde beløb";
            this.colStartMaengdeBelob.FieldName = "StartMaengdeBelob";
            this.colStartMaengdeBelob.MinWidth = 27;
            this.colStartMaengdeBelob.Name = "colStartMaengdeBelob";
            this.colStartMaengdeBelob.Visible = true;
            this.colStartMaengdeBelob.VisibleIndex = 8;
            this.colStartMaengdeBelob.Width = 72;
            // 
            // colStartMaengdeDato
            // 
            this.colStartMaengdeDato.Caption = "Start mængde dato";
            this.colStartMaengdeDato.FieldName = "StartMaengdeDato";
            this.colStartMaengdeDato.MinWidth = 27;
            this.colStartMaengdeDato.Name = "colStartMaengdeDato";
            this.colStartMaengdeDato.Visible = true;
            this.colStartMaengdeDato.VisibleIndex = 9;
            this.colStartMaengdeDato.Width = 72;
            // 
            // colSlutMaengde
            // 
            this.colSlutMaengde.Caption = "Slut mængde";
            this.colSlutMaengde.FieldName = "SlutMaengde";
            this.colSlutMaengde.MinWidth = 27;
            this.colSlutMaengde.Name = "colSlutMaengde";
            this.colSlutMaengde.Visible = true;
            this.colSlutMaengde.VisibleIndex = 10;
            this.colSlutMaengde.Width = 72;
            // 
            // colSlutMaengdeBelob
            // 
            this.colSlutMaengdeBelob.Caption = "Slut mængde beløb";
            this.colSlutMaengdeBelob.FieldName = "SlutMaengdeBelob";
            this.colSlutMaengdeBelob.MinWidth = 27;
            this.colSlutMaengdeBelob.Name = "colSlutMaengdeBelob";
            this.colSlutMaengdeBelob.Visible = true;
            this.colSlutMaengdeBelob.VisibleIndex = 11;
            this.colSlutMaengdeBelob.Width = 72;
            // 
            // colSlutMaengdeDato
            // 
            this.colSlutMaengdeDato.Caption = "Slut mængde dato";
            this.colSlutMaengdeDato.FieldName = "SlutMaengdeDato";
            this.colSlutMaengdeDato.MinWidth = 27;
            this.colSlutMaengdeDato.Name = "colSlutMaengdeDato";
            this.colSlutMaengdeDato.Visible = true;
            this.colSlutMaengdeDato.VisibleIndex = 12;
            this.colSlutMaengdeDato.Width = 72;
            // 
            // colMoms
            // 
            this.colMoms.Caption = "MomsJN";
            this.colMoms.FieldName = "MomsJn";
            this.colMoms.MinWidth = 27;
            this.colMoms.Name = "colMoms";
            this.colMoms.Visible = true;
            this.colMoms.VisibleIndex = 13;
            this.colMoms.Width = 91;
            // 
            // colCo2UdledningsMaengde
            // 
            this.colCo2UdledningsMaengde.Caption = "CO2 Udledningsmængde";
            this.colCo2UdledningsMaengde.FieldName = "Co2UdledningsMaengde";
            this.colCo2UdledningsMaengde.MinWidth = 27;
            this.colCo2UdledningsMaengde.Name = "colCo2UdledningsMaengde";
            this.colCo2UdledningsMaengde.Visible = true;
            this.colCo2UdledningsMaengde.VisibleIndex = 14;
            this.colCo2UdledningsMaengde.Width = 101;
            // 
            // repoSearchLookUpOmkostningsTyper
            // 
            this.repoSearchLookUpOmkostningsTyper.AutoHeight = false;
            this.repoSearchLookUpOmkostningsTyper.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repoSearchLookUpOmkostningsTyper.Name = "repoSearchLookUpOmkostningsTyper";
            this.repoSearchLookUpOmkostningsTyper.PopupView = this.repositoryItemSearchLookUpEdit1View;
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainerControl1.Panel1.MinSize = 273;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupOmkostrningsTyper);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(938, 675);
            this.splitContainerControl1.SplitterPosition = 334;
            this.splitContainerControl1.TabIndex = 22;
            this.splitContainerControl1.SplitterPositionChanged += new System.EventHandler(this.SplitContainerControl1_SplitterPositionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupRegnskabInfo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 675F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 675);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // RegnskabStatusForm
            // 
            this.AcceptButton = this.BtnGodkendRegnskab;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 675);
            this.Controls.Add(this.splitContainerControl1);
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "RegnskabStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regnskab status";
            this.Load += new System.EventHandler(this.RegnskabStatusForm_Load);
            this.Shown += new System.EventHandler(this.RegnskabStatusForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RegnskabStatusForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtSendtDato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodkendtAf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGodkendtDato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUdgifterIalt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcontoBetalt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegnskabNavn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRegnskabInfo)).EndInit();
            this.groupRegnskabInfo.ResumeLayout(false);
            this.groupRegnskabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBruttoRegnskabJN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlleRegnskabsInformationerVedlagt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOensketDatoForModtagelseAfAfregning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModtagetDato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAfregningModtaget.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAfregningModtaget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOmkostrningsTyper)).EndInit();
            this.groupOmkostrningsTyper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRegnskabOmkostninger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRegnskabOmkostninger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpOmkTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpBraendsel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLookUpEnhed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoSearchLookUpOmkostningsTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblRegnskabNavn;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.TextEdit txtStatus;
        private DevExpress.XtraEditors.TextEdit txtRegnskabNavn;
        private DevExpress.XtraEditors.SimpleButton BtnGodkendRegnskab;
        private DevExpress.XtraEditors.LabelControl lblSendtDato;
        private DevExpress.XtraEditors.TextEdit txtSendtDato;
        private DevExpress.XtraEditors.LabelControl lblGodkendtAf;
        private DevExpress.XtraEditors.TextEdit txtGodkendtAf;
        private DevExpress.XtraEditors.LabelControl lblGodkendtDato;
        private DevExpress.XtraEditors.TextEdit txtGodkendtDato;
        private DevExpress.XtraEditors.LabelControl lblUdgifterIalt;
        private DevExpress.XtraEditors.TextEdit txtUdgifterIalt;
        private DevExpress.XtraEditors.LabelControl lblAcontoBetalt;
        private DevExpress.XtraEditors.TextEdit txtAcontoBetalt;
        private DevExpress.XtraEditors.GroupControl groupRegnskabInfo;
        private DevExpress.XtraEditors.GroupControl groupOmkostrningsTyper;
        private DevExpress.XtraGrid.GridControl gridControlRegnskabOmkostninger;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRegnskabOmkostninger;
        private DevExpress.XtraGrid.Columns.GridColumn colOmkostningsType;
        private DevExpress.XtraGrid.Columns.GridColumn colUdgift;
        private DevExpress.XtraGrid.Columns.GridColumn colMoms;
        private DevExpress.XtraGrid.Columns.GridColumn colKonto;
        private DevExpress.XtraGrid.Columns.GridColumn colForbrugsenheder;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repoSearchLookUpOmkostningsTyper;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colBraendselsType;
        private DevExpress.XtraGrid.Columns.GridColumn colEnhed;
        private DevExpress.XtraGrid.Columns.GridColumn colStartMaengde;
        private DevExpress.XtraGrid.Columns.GridColumn colStartMaengdeBelob;
        private DevExpress.XtraGrid.Columns.GridColumn colStartMaengdeDato;
        private DevExpress.XtraGrid.Columns.GridColumn colSlutMaengde;
        private DevExpress.XtraGrid.Columns.GridColumn colSlutMaengdeBelob;
        private DevExpress.XtraGrid.Columns.GridColumn colSlutMaengdeDato;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoLookUpOmkTyper;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoLookUpBraendsel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repoLookUpEnhed;
        private DevExpress.XtraEditors.SimpleButton BtnCreateRegnskabUdgift;
        private DevExpress.XtraEditors.SimpleButton BtnDeleteRegnskabUdgift;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit txtModtagetDato;
        private DevExpress.XtraEditors.LabelControl lblModtagetDato;
        private DevExpress.XtraEditors.CheckEdit chkAlleRegnskabsInformationerVedlagt;
        private DevExpress.XtraEditors.TextEdit txtOensketDatoForModtagelseAfAfregning;
        private DevExpress.XtraEditors.LabelControl lblOensketDatoForModtagelseAfAfregning;
        private DevExpress.XtraGrid.Columns.GridColumn colCo2UdledningsMaengde;
        private DevExpress.XtraEditors.LabelControl lblAfregningModtaget;
        private DevExpress.XtraEditors.DateEdit dtAfregningModtaget;
        private DevExpress.XtraGrid.Columns.GridColumn colBeskrivelse;
        private DevExpress.XtraGrid.Columns.GridColumn colUdgiftType;
        private DevExpress.XtraEditors.SimpleButton BtnRedigerUdgift;
        private DevExpress.XtraEditors.CheckEdit chkBruttoRegnskabJN;
    }
}
