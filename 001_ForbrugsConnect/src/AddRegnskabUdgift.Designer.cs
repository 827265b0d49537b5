namespace ForbrugsConnect
{
    partial class AddRegnskabUdgift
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
            this.lblOmkostningsType = new DevExpress.XtraEditors.LabelControl();
            this.lkpOmkostningsType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblKonto = new DevExpress.XtraEditors.LabelControl();
            this.lkpKonto = new DevExpress.XtraEditors.LookUpEdit();
            this.lblUdgift = new DevExpress.XtraEditors.LabelControl();
            this.txtUdgift = new DevExpress.XtraEditors.TextEdit();
            this.lblBeskrivelse = new DevExpress.XtraEditors.LabelControl();
            this.txtBeskrivelse = new DevExpress.XtraEditors.TextEdit();
            this.lblForbrugsenheder = new DevExpress.XtraEditors.LabelControl();
            this.txtForbrugsenheder = new DevExpress.XtraEditors.TextEdit();
            this.lblBraendselsType = new DevExpress.XtraEditors.LabelControl();
            this.lkpBraendselsType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblEnhedsType = new DevExpress.XtraEditors.LabelControl();
            this.lkpEnhedsType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStartMaengde = new DevExpress.XtraEditors.LabelControl();
            this.txtStartMaengde = new DevExpress.XtraEditors.TextEdit();
            this.lblStartMaengdeBelob = new DevExpress.XtraEditors.LabelControl();
            this.txtStartMaengdeBelob = new DevExpress.XtraEditors.TextEdit();
            this.lblStartMaengdeDato = new DevExpress.XtraEditors.LabelControl();
            this.dteStartMaengdeDato = new DevExpress.XtraEditors.DateEdit();
            this.lblSlutMaengde = new DevExpress.XtraEditors.LabelControl();
            this.txtSlutMaengde = new DevExpress.XtraEditors.TextEdit();
            this.lblSlutMaengdeBelob = new DevExpress.XtraEditors.LabelControl();
            this.txtSlutMaengdeBelob = new DevExpress.XtraEditors.TextEdit();
            this.lblSlutMaengdeDato = new DevExpress.XtraEditors.LabelControl();
            this.dteSlutMaengdeDato = new DevExpress.XtraEditors.DateEdit();
            this.lblCo2UdledningsMaengde = new DevExpress.XtraEditors.LabelControl();
            this.txtCo2UdledningsMaengde = new DevExpress.XtraEditors.TextEdit();
            this.lblProduktionsAnlaeg = new DevExpress.XtraEditors.LabelControl();
            this.txtProduktionsAnlaeg = new DevExpress.XtraEditors.TextEdit();
            this.chkMomsJn = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrimaerUdgiftJn = new DevExpress.XtraEditors.CheckEdit();
            this.btnGem = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnnuller = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOmkostningsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKonto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUdgift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeskrivelse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForbrugsenheder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpBraendselsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpEnhedsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMaengde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMaengdeBelob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartMaengdeDato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSlutMaengde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSlutMaengdeBelob.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSlutMaengdeDato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCo2UdledningsMaengde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduktionsAnlaeg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMomsJn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrimaerUdgiftJn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOmkostningsType
            // 
            this.lblOmkostningsType.Location = new System.Drawing.Point(12, 15);
            this.lblOmkostningsType.Name = "lblOmkostningsType";
            this.lblOmkostningsType.TabIndex = 0;
            this.lblOmkostningsType.Text = "Omkostningstype";
            // 
            // lkpOmkostningsType
            // 
            this.lkpOmkostningsType.Location = new System.Drawing.Point(130, 12);
            this.lkpOmkostningsType.Name = "lkpOmkostningsType";
            this.lkpOmkostningsType.Size = new System.Drawing.Size(240, 20);
            this.lkpOmkostningsType.TabIndex = 1;
            // 
            // lblKonto
            // 
            this.lblKonto.Location = new System.Drawing.Point(12, 41);
            this.lblKonto.Name = "lblKonto";
            this.lblKonto.TabIndex = 2;
            this.lblKonto.Text = "Konto";
            // 
            // lkpKonto
            // 
            this.lkpKonto.Location = new System.Drawing.Point(130, 38);
            this.lkpKonto.Name = "lkpKonto";
            this.lkpKonto.Size = new System.Drawing.Size(240, 20);
            this.lkpKonto.TabIndex = 3;
            // 
            // lblUdgift
            // 
            this.lblUdgift.Location = new System.Drawing.Point(12, 67);
            this.lblUdgift.Name = "lblUdgift";
            this.lblUdgift.TabIndex = 4;
            this.lblUdgift.Text = "Udgift";
            // 
            // txtUdgift
            // 
            this.txtUdgift.Location = new System.Drawing.Point(130, 64);
            this.txtUdgift.Name = "txtUdgift";
            this.txtUdgift.Size = new System.Drawing.Size(240, 20);
            this.txtUdgift.TabIndex = 5;
            // 
            // lblBeskrivelse
            // 
            this.lblBeskrivelse.Location = new System.Drawing.Point(12, 93);
            this.lblBeskrivelse.Name = "lblBeskrivelse";
            this.lblBeskrivelse.TabIndex = 6;
            this.lblBeskrivelse.Text = "Beskrivelse";
            // 
            // txtBeskrivelse
            // 
            this.txtBeskrivelse.Location = new System.Drawing.Point(130, 90);
            this.txtBeskrivelse.Name = "txtBeskrivelse";
            this.txtBeskrivelse.Size = new System.Drawing.Size(240, 20);
            this.txtBeskrivelse.TabIndex = 7;
            // 
            // lblForbrugsenheder
            // 
            this.lblForbrugsenheder.Location = new System.Drawing.Point(12, 119);
            this.lblForbrugsenheder.Name = "lblForbrugsenheder";
            this.lblForbrugsenheder.TabIndex = 8;
            this.lblForbrugsenheder.Text = "Forbrugsenheder";
            // 
            // txtForbrugsenheder
            // 
            this.txtForbrugsenheder.Location = new System.Drawing.Point(130, 116);
            this.txtForbrugsenheder.Name = "txtForbrugsenheder";
            this.txtForbrugsenheder.Size = new System.Drawing.Size(240, 20);
            this.txtForbrugsenheder.TabIndex = 9;
            // 
            // lblBraendselsType
            // 
            this.lblBraendselsType.Location = new System.Drawing.Point(12, 145);
            this.lblBraendselsType.Name = "lblBraendselsType";
            this.lblBraendselsType.TabIndex = 10;
            this.lblBraendselsType.Text = "Brændselstype";
            // 
            // lkpBraendselsType
            // 
            this.lkpBraendselsType.Location = new System.Drawing.Point(130, 142);
            this.lkpBraendselsType.Name = "lkpBraendselsType";
            this.lkpBraendselsType.Size = new System.Drawing.Size(240, 20);
            this.lkpBraendselsType.TabIndex = 11;
            // 
            // lblEnhedsType
            // 
            this.lblEnhedsType.Location = new System.Drawing.Point(12, 171);
            this.lblEnhedsType.Name = "lblEnhedsType";
            this.lblEnhedsType.TabIndex = 12;
            this.lblEnhedsType.Text = "Enhedstype";
            // 
            // lkpEnhedsType
            // 
            this.lkpEnhedsType.Location = new System.Drawing.Point(130, 168);
            this.lkpEnhedsType.Name = "lkpEnhedsType";
            this.lkpEnhedsType.Size = new System.Drawing.Size(240, 20);
            this.lkpEnhedsType.TabIndex = 13;
            // 
            // lblStartMaengde
            // 
            this.lblStartMaengde.Location = new System.Drawing.Point(12, 197);
            this.lblStartMaengde.Name = "lblStartMaengde";
            this.lblStartMaengde.TabIndex = 14;
            this.lblStartMaengde.Text = "Startmængde";
            // 
            // txtStartMaengde
            // 
            this.txtStartMaengde.Location = new System.Drawing.Point(130, 194);
            this.txtStartMaengde.Name = "txtStartMaengde";
            this.txtStartMaengde.Size = new System.Drawing.Size(240, 20);
            this.txtStartMaengde.TabIndex = 15;
            // 
            // lblStartMaengdeBelob
            // 
            this.lblStartMaengdeBelob.Location = new System.Drawing.Point(12, 223);
            this.lblStartMaengdeBelob.Name = "lblStartMaengdeBelob";
            this.lblStartMaengdeBelob.TabIndex = 16;
            this.lblStartMaengdeBelob.Text = "Startmængde beløb";
            // 
            // txtStartMaengdeBelob
            // 
            this.txtStartMaengdeBelob.Location = new System.Drawing.Point(130, 220);
            this.txtStartMaengdeBelob.Name = "txtStartMaengdeBelob";
            this.txtStartMaengdeBelob.Size = new System.Drawing.Size(240, 20);
            this.txtStartMaengdeBelob.TabIndex = 17;
            // 
            // lblStartMaengdeDato
            // 
            this.lblStartMaengdeDato.Location = new System.Drawing.Point(12, 249);
            this.lblStartMaengdeDato.Name = "lblStartMaengdeDato";
            this.lblStartMaengdeDato.TabIndex = 18;
            this.lblStartMaengdeDato.Text = "Startmængde dato";
            // 
            // dteStartMaengdeDato
            // 
            this.dteStartMaengdeDato.Location = new System.Drawing.Point(130, 246);
            this.dteStartMaengdeDato.Name = "dteStartMaengdeDato";
            this.dteStartMaengdeDato.Size = new System.Drawing.Size(240, 20);
            this.dteStartMaengdeDato.TabIndex = 19;
            // 
            // lblSlutMaengde
            // 
            this.lblSlutMaengde.Location = new System.Drawing.Point(12, 275);
            this.lblSlutMaengde.Name = "lblSlutMaengde";
            this.lblSlutMaengde.TabIndex = 20;
            this.lblSlutMaengde.Text = "Slutmængde";
            // 
            // txtSlutMaengde
            // 
            this.txtSlutMaengde.Location = new System.Drawing.Point(130, 272);
            this.txtSlutMaengde.Name = "txtSlutMaengde";
            this.txtSlutMaengde.Size = new System.Drawing.Size(240, 20);
            this.txtSlutMaengde.TabIndex = 21;
            // 
            // lblSlutMaengdeBelob
            // 
            this.lblSlutMaengdeBelob.Location = new System.Drawing.Point(12, 301);
            this.lblSlutMaengdeBelob.Name = "lblSlutMaengdeBelob";
            this.lblSlutMaengdeBelob.TabIndex = 22;
            this.lblSlutMaengdeBelob.Text = "Slutmængde beløb";
            // 
            // txtSlutMaengdeBelob
            // 
            this.txtSlutMaengdeBelob.Location = new System.Drawing.Point(130, 298);
            this.txtSlutMaengdeBelob.Name = "txtSlutMaengdeBelob";
            this.txtSlutMaengdeBelob.Size = new System.Drawing.Size(240, 20);
            this.txtSlutMaengdeBelob.TabIndex = 23;
            // 
            // lblSlutMaengdeDato
            // 
            this.lblSlutMaengdeDato.Location = new System.Drawing.Point(12, 327);
            this.lblSlutMaengdeDato.Name = "lblSlutMaengdeDato";
            this.lblSlutMaengdeDato.TabIndex = 24;
            this.lblSlutMaengdeDato.Text = "Slutmængde dato";
            // 
            // dteSlutMaengdeDato
            // 
            this.dteSlutMaengdeDato.Location = new System.Drawing.Point(130, 324);
            this.dteSlutMaengdeDato.Name = "dteSlutMaengdeDato";
            this.dteSlutMaengdeDato.Size = new System.Drawing.Size(240, 20);
            this.dteSlutMaengdeDato.TabIndex = 25;
            // 
            // lblCo2UdledningsMaengde
            // 
            this.lblCo2UdledningsMaengde.Location = new System.Drawing.Point(12, 353);
            this.lblCo2UdledningsMaengde.Name = "lblCo2UdledningsMaengde";
            this.lblCo2UdledningsMaengde.TabIndex = 26;
            this.lblCo2UdledningsMaengde.Text = "CO2 udledning";
            // 
            // txtCo2UdledningsMaengde
            // 
            this.txtCo2UdledningsMaengde.Location = new System.Drawing.Point(130, 350);
            this.txtCo2UdledningsMaengde.Name = "txtCo2UdledningsMaengde";
            this.txtCo2UdledningsMaengde.Size = new System.Drawing.Size(240, 20);
            this.txtCo2UdledningsMaengde.TabIndex = 27;
            // 
            // lblProduktionsAnlaeg
            // 
            this.lblProduktionsAnlaeg.Location = new System.Drawing.Point(12, 379);
            this.lblProduktionsAnlaeg.Name = "lblProduktionsAnlaeg";
            this.lblProduktionsAnlaeg.TabIndex = 28;
            this.lblProduktionsAnlaeg.Text = "Produktionsanlæg";
            // 
            // txtProduktionsAnlaeg
            // 
            this.txtProduktionsAnlaeg.Location = new System.Drawing.Point(130, 376);
            this.txtProduktionsAnlaeg.Name = "txtProduktionsAnlaeg";
            this.txtProduktionsAnlaeg.Size = new System.Drawing.Size(240, 20);
            this.txtProduktionsAnlaeg.TabIndex = 29;
            // 
            // chkMomsJn
            // 
            this.chkMomsJn.Location = new System.Drawing.Point(130, 402);
            this.chkMomsJn.Name = "chkMomsJn";
            this.chkMomsJn.Size = new System.Drawing.Size(240, 20);
            this.chkMomsJn.TabIndex = 30;
            this.chkMomsJn.Properties.Caption = "Moms";
            // 
            // chkPrimaerUdgiftJn
            // 
            this.chkPrimaerUdgiftJn.Location = new System.Drawing.Point(130, 426);
            this.chkPrimaerUdgiftJn.Name = "chkPrimaerUdgiftJn";
            this.chkPrimaerUdgiftJn.Size = new System.Drawing.Size(240, 20);
            this.chkPrimaerUdgiftJn.TabIndex = 31;
            this.chkPrimaerUdgiftJn.Properties.Caption = "Primær udgift";
            // 
            // btnGem
            // 
            this.btnGem.Location = new System.Drawing.Point(130, 458);
            this.btnGem.Name = "btnGem";
            this.btnGem.Size = new System.Drawing.Size(115, 26);
            this.btnGem.TabIndex = 32;
            this.btnGem.Text = "Gem";
            this.btnGem.Click += new System.EventHandler(this.BtnGem_Click);
            // 
            // btnAnnuller
            // 
            this.btnAnnuller.Location = new System.Drawing.Point(255, 458);
            this.btnAnnuller.Name = "btnAnnuller";
            this.btnAnnuller.Size = new System.Drawing.Size(115, 26);
            this.btnAnnuller.TabIndex = 33;
            this.btnAnnuller.Text = "Annuller";
            this.btnAnnuller.Click += new System.EventHandler(this.BtnAnnuller_Click);
            // 
            // AddRegnskabUdgift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnGem;
            this.CancelButton = this.btnAnnuller;
            this.ClientSize = new System.Drawing.Size(386, 496);
            this.Controls.Add(this.lblOmkostningsType);
            this.Controls.Add(this.lkpOmkostningsType);
            this.Controls.Add(this.lblKonto);
            this.Controls.Add(this.lkpKonto);
            this.Controls.Add(this.lblUdgift);
            this.Controls.Add(this.txtUdgift);
            this.Controls.Add(this.lblBeskrivelse);
            this.Controls.Add(this.txtBeskrivelse);
            this.Controls.Add(this.lblForbrugsenheder);
            this.Controls.Add(this.txtForbrugsenheder);
            this.Controls.Add(this.lblBraendselsType);
            this.Controls.Add(this.lkpBraendselsType);
            this.Controls.Add(this.lblEnhedsType);
            this.Controls.Add(this.lkpEnhedsType);
            this.Controls.Add(this.lblStartMaengde);
            this.Controls.Add(this.txtStartMaengde);
            this.Controls.Add(this.lblStartMaengdeBelob);
            this.Controls.Add(this.txtStartMaengdeBelob);
            this.Controls.Add(this.lblStartMaengdeDato);
            this.Controls.Add(this.dteStartMaengdeDato);
            this.Controls.Add(this.lblSlutMaengde);
            this.Controls.Add(this.txtSlutMaengde);
            this.Controls.Add(this.lblSlutMaengdeBelob);
            this.Controls.Add(this.txtSlutMaengdeBelob);
            this.Controls.Add(this.lblSlutMaengdeDato);
            this.Controls.Add(this.dteSlutMaengdeDato);
            this.Controls.Add(this.lblCo2UdledningsMaengde);
            this.Controls.Add(this.txtCo2UdledningsMaengde);
            this.Controls.Add(this.lblProduktionsAnlaeg);
            this.Controls.Add(this.txtProduktionsAnlaeg);
            this.Controls.Add(this.chkMomsJn);
            this.Controls.Add(this.chkPrimaerUdgiftJn);
            this.Controls.Add(this.btnGem);
            this.Controls.Add(this.btnAnnuller);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRegnskabUdgift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opret udgift";
            ((System.ComponentModel.ISupportInitialize)(this.lkpOmkostningsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpKonto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUdgift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeskrivelse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForbrugsenheder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpBraendselsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpEnhedsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMaengde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMaengdeBelob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartMaengdeDato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSlutMaengde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSlutMaengdeBelob.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSlutMaengdeDato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCo2UdledningsMaengde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProduktionsAnlaeg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMomsJn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrimaerUdgiftJn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblOmkostningsType;
        private DevExpress.XtraEditors.LookUpEdit lkpOmkostningsType;
        private DevExpress.XtraEditors.LabelControl lblKonto;
        private DevExpress.XtraEditors.LookUpEdit lkpKonto;
        private DevExpress.XtraEditors.LabelControl lblUdgift;
        private DevExpress.XtraEditors.TextEdit txtUdgift;
        private DevExpress.XtraEditors.LabelControl lblBeskrivelse;
        private DevExpress.XtraEditors.TextEdit txtBeskrivelse;
        private DevExpress.XtraEditors.LabelControl lblForbrugsenheder;
        private DevExpress.XtraEditors.TextEdit txtForbrugsenheder;
        private DevExpress.XtraEditors.LabelControl lblBraendselsType;
        private DevExpress.XtraEditors.LookUpEdit lkpBraendselsType;
        private DevExpress.XtraEditors.LabelControl lblEnhedsType;
        private DevExpress.XtraEditors.LookUpEdit lkpEnhedsType;
        private DevExpress.XtraEditors.LabelControl lblStartMaengde;
        private DevExpress.XtraEditors.TextEdit txtStartMaengde;
        private DevExpress.XtraEditors.LabelControl lblStartMaengdeBelob;
        private DevExpress.XtraEditors.TextEdit txtStartMaengdeBelob;
        private DevExpress.XtraEditors.LabelControl lblStartMaengdeDato;
        private DevExpress.XtraEditors.DateEdit dteStartMaengdeDato;
        private DevExpress.XtraEditors.LabelControl lblSlutMaengde;
        private DevExpress.XtraEditors.TextEdit txtSlutMaengde;
        private DevExpress.XtraEditors.LabelControl lblSlutMaengdeBelob;
        private DevExpress.XtraEditors.TextEdit txtSlutMaengdeBelob;
        private DevExpress.XtraEditors.LabelControl lblSlutMaengdeDato;
        private DevExpress.XtraEditors.DateEdit dteSlutMaengdeDato;
        private DevExpress.XtraEditors.LabelControl lblCo2UdledningsMaengde;
        private DevExpress.XtraEditors.TextEdit txtCo2UdledningsMaengde;
        private DevExpress.XtraEditors.LabelControl lblProduktionsAnlaeg;
        private DevExpress.XtraEditors.TextEdit txtProduktionsAnlaeg;
        private DevExpress.XtraEditors.CheckEdit chkMomsJn;
        private DevExpress.XtraEditors.CheckEdit chkPrimaerUdgiftJn;
        private DevExpress.XtraEditors.SimpleButton btnGem;
        private DevExpress.XtraEditors.SimpleButton btnAnnuller;
    }
}
