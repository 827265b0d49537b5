namespace ForbrugsConnect
{
    partial class EditLeverandoerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLeverandoerForm));
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.BtnGetToken = new DevExpress.XtraEditors.SimpleButton();
            this.chkStraksafregning = new DevExpress.XtraEditors.CheckEdit();
            this.checkedComboBoxBoligType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.txtLeverandoerNavn = new DevExpress.XtraEditors.TextEdit();
            this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
            this.btnGemLeverandoer = new DevExpress.XtraEditors.SimpleButton();
            this.txtNogleWH = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.chkSendTelefonNumre = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendEmail = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemNavn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndpoint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndpoint1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndpoint2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBoligTyper = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStraksafregning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxBoligType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeverandoerNavn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNogleWH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendTelefonNumre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoligTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.BtnGetToken);
            this.dataLayoutControl1.Controls.Add(this.chkStraksafregning);
            this.dataLayoutControl1.Controls.Add(this.checkedComboBoxBoligType);
            this.dataLayoutControl1.Controls.Add(this.txtLeverandoerNavn);
            this.dataLayoutControl1.Controls.Add(this.txtEndpoint);
            this.dataLayoutControl1.Controls.Add(this.btnGemLeverandoer);
            this.dataLayoutControl1.Controls.Add(this.txtNogleWH);
            this.dataLayoutControl1.Controls.Add(this.txtPassword);
            this.dataLayoutControl1.Controls.Add(this.chkSendTelefonNumre);
            this.dataLayoutControl1.Controls.Add(this.chkSendEmail);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(775, 149, 650, 856);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(390, 267);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // BtnGetToken
            // 
            this.BtnGetToken.Location = new System.Drawing.Point(12, 230);
            this.BtnGetToken.Name = "BtnGetToken";
            this.BtnGetToken.Size = new System.Drawing.Size(366, 22);
            this.BtnGetToken.StyleController = this.dataLayoutControl1;
            this.BtnGetToken.TabIndex = 9;
            this.BtnGetToken.Text = "Hent token";
            this.BtnGetToken.Click += new System.EventHandler(this.BtnGetToken_Click);
            // 
            // chkStraksafregning
            // 
            this.chkStraksafregning.Enabled = false;
            this.chkStraksafregning.Location = new System.Drawing.Point(12, 180);
            this.chkStraksafregning.Name = "chkStraksafregning";
            this.chkStraksafregning.Properties.Caption = "Understøtter straksafregning";
            this.chkStraksafregning.Size = new System.Drawing.Size(366, 20);
            this.chkStraksafregning.StyleController = this.dataLayoutControl1;
            this.chkStraksafregning.TabIndex = 7;
            // 
            // checkedComboBoxBoligType
            // 
            this.checkedComboBoxBoligType.EditValue = "";
            this.checkedComboBoxBoligType.Location = new System.Drawing.Point(106, 108);
            this.checkedComboBoxBoligType.Name = "checkedComboBoxBoligType";
            this.checkedComboBoxBoligType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxBoligType.Size = new System.Drawing.Size(272, 20);
            this.checkedComboBoxBoligType.StyleController = this.dataLayoutControl1;
            this.checkedComboBoxBoligType.TabIndex = 4;
            // 
            // txtLeverandoerNavn
            // 
            this.txtLeverandoerNavn.Enabled = false;
            this.txtLeverandoerNavn.Location = new System.Drawing.Point(106, 12);
            this.txtLeverandoerNavn.Name = "txtLeverandoerNavn";
            this.txtLeverandoerNavn.Size = new System.Drawing.Size(272, 20);
            this.txtLeverandoerNavn.StyleController = this.dataLayoutControl1;
            this.txtLeverandoerNavn.TabIndex = 0;
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Enabled = false;
            this.txtEndpoint.Location = new System.Drawing.Point(106, 36);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(272, 20);
            this.txtEndpoint.StyleController = this.dataLayoutControl1;
            this.txtEndpoint.TabIndex = 1;
            // 
            // btnGemLeverandoer
            // 
            this.btnGemLeverandoer.Location = new System.Drawing.Point(12, 204);
            this.btnGemLeverandoer.Name = "btnGemLeverandoer";
            this.btnGemLeverandoer.Size = new System.Drawing.Size(366, 22);
            this.btnGemLeverandoer.StyleController = this.dataLayoutControl1;
            this.btnGemLeverandoer.TabIndex = 8;
            this.btnGemLeverandoer.Text = "Gem";
            this.btnGemLeverandoer.Click += new System.EventHandler(this.BtnGemLeverandoer_Click);
            // 
            // txtNogleWH
            // 
            this.txtNogleWH.Location = new System.Drawing.Point(106, 60);
            this.txtNogleWH.Name = "txtNogleWH";
            this.txtNogleWH.Size = new System.Drawing.Size(272, 20);
            this.txtNogleWH.StyleController = this.dataLayoutControl1;
            this.txtNogleWH.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(106, 84);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(272, 20);
            this.txtPassword.StyleController = this.dataLayoutControl1;
            this.txtPassword.TabIndex = 3;
            // 
            // chkSendTelefonNumre
            // 
            this.chkSendTelefonNumre.Location = new System.Drawing.Point(12, 156);
            this.chkSendTelefonNumre.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSendTelefonNumre.Name = "chkSendTelefonNumre";
            this.chkSendTelefonNumre.Properties.Caption = "Telefonnumre må sendes til leverandør";
            this.chkSendTelefonNumre.Size = new System.Drawing.Size(366, 20);
            this.chkSendTelefonNumre.StyleController = this.dataLayoutControl1;
            this.chkSendTelefonNumre.TabIndex = 6;
            this.chkSendTelefonNumre.CheckedChanged += new System.EventHandler(this.ChkSendTelefonNumre_CheckedChanged);
            // 
            // chkSendEmail
            // 
            this.chkSendEmail.Location = new System.Drawing.Point(12, 132);
            this.chkSendEmail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSendEmail.Name = "chkSendEmail";
            this.chkSendEmail.Properties.Caption = "E-mailadresser må sendes til leverandør";
            this.chkSendEmail.Size = new System.Drawing.Size(366, 20);
            this.chkSendEmail.StyleController = this.dataLayoutControl1;
            this.chkSendEmail.TabIndex = 5;
            this.chkSendEmail.CheckedChanged += new System.EventHandler(this.ChkSendEmail_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNavn,
            this.layoutControlItemEndpoint,
            this.layoutControlItemEndpoint1,
            this.layoutControlItemEndpoint2,
            this.layoutControlItemBoligTyper,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(390, 267);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemNavn
            // 
            this.layoutControlItemNavn.Control = this.txtLeverandoerNavn;
            this.layoutControlItemNavn.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemNavn.Name = "layoutControlItemNavn";
            this.layoutControlItemNavn.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItemNavn.Text = "Leverandør navn";
            this.layoutControlItemNavn.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemEndpoint
            // 
            this.layoutControlItemEndpoint.Control = this.txtEndpoint;
            this.layoutControlItemEndpoint.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemEndpoint.Name = "layoutControlItemEndpoint";
            this.layoutControlItemEndpoint.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItemEndpoint.Text = "Endpoint";
            this.layoutControlItemEndpoint.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemEndpoint1
            // 
            this.layoutControlItemEndpoint1.Control = this.txtNogleWH;
            this.layoutControlItemEndpoint1.CustomizationFormText = "Key";
            this.layoutControlItemEndpoint1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemEndpoint1.Name = "layoutControlItemEndpoint1";
            this.layoutControlItemEndpoint1.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItemEndpoint1.Text = "Nøgle/BrugerId";
            this.layoutControlItemEndpoint1.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemEndpoint2
            // 
            this.layoutControlItemEndpoint2.Control = this.txtPassword;
            this.layoutControlItemEndpoint2.CustomizationFormText = "Password";
            this.layoutControlItemEndpoint2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEndpoint2.Name = "layoutControlItemEndpoint2";
            this.layoutControlItemEndpoint2.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItemEndpoint2.Text = "Password";
            this.layoutControlItemEndpoint2.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemBoligTyper
            // 
            this.layoutControlItemBoligTyper.Control = this.checkedComboBoxBoligType;
            this.layoutControlItemBoligTyper.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemBoligTyper.Name = "layoutControlItemBoligTyper";
            this.layoutControlItemBoligTyper.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItemBoligTyper.Text = "Boligtyper";
            this.layoutControlItemBoligTyper.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnGemLeverandoer;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(370, 26);
            this.layoutControlItem5.Text = "Gem";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkSendEmail;
            this.layoutControlItem3.CustomizationFormText = "SendTelefonNumre";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem3.Text = "SendTelefonNumre";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkSendTelefonNumre;
            this.layoutControlItem2.CustomizationFormText = "SendEmailAdresserNJ";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem2.Text = "SendEmailAdresserNJ";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chkStraksafregning;
            this.layoutControlItem1.CustomizationFormText = "StraksAfregning";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem1.Text = "StraksAfregning";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BtnGetToken;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 218);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(370, 29);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // EditLeverandoerForm
            // 
            this.AcceptButton = this.btnGemLeverandoer;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 267);
            this.Controls.Add(this.dataLayoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditLeverandoerForm.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(392, 273);
            this.Name = "EditLeverandoerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rediger Leverandør";
            this.Load += new System.EventHandler(this.EditLeverandoerForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditLeverandoerForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkStraksafregning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxBoligType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLeverandoerNavn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNogleWH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendTelefonNumre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoligTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtLeverandoerNavn;
        private DevExpress.XtraEditors.TextEdit txtEndpoint;
        private DevExpress.XtraEditors.SimpleButton btnGemLeverandoer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNavn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndpoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit txtNogleWH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndpoint1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxBoligType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBoligTyper;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndpoint2;
        private DevExpress.XtraEditors.CheckEdit chkStraksafregning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit chkSendTelefonNumre;
        private DevExpress.XtraEditors.CheckEdit chkSendEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton BtnGetToken;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
