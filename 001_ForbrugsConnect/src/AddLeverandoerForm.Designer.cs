namespace ForbrugsConnect
{
    partial class AddLeverandoerForm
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
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.chkMail = new DevExpress.XtraEditors.CheckEdit();
            this.chkTelefonNumre = new DevExpress.XtraEditors.CheckEdit();
            this.chkStraksAfregning = new DevExpress.XtraEditors.CheckEdit();
            this.txtNogleWH = new DevExpress.XtraEditors.TextEdit();
            this.txtEndpoint = new DevExpress.XtraEditors.TextEdit();
            this.btnOpretLeverandor = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.checkedComboBoxBoligType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemNavn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndpoint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEndpoint2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemBoligTyper = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbLeverandoerNavn = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTelefonNumre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStraksAfregning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNogleWH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxBoligType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoligTyper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLeverandoerNavn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.chkMail);
            this.dataLayoutControl1.Controls.Add(this.chkTelefonNumre);
            this.dataLayoutControl1.Controls.Add(this.chkStraksAfregning);
            this.dataLayoutControl1.Controls.Add(this.txtNogleWH);
            this.dataLayoutControl1.Controls.Add(this.txtEndpoint);
            this.dataLayoutControl1.Controls.Add(this.btnOpretLeverandor);
            this.dataLayoutControl1.Controls.Add(this.txtPassword);
            this.dataLayoutControl1.Controls.Add(this.checkedComboBoxBoligType);
            this.dataLayoutControl1.Controls.Add(this.cmbLeverandoerNavn);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(737, 407, 650, 452);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(590, 241);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // chkMail
            // 
            this.chkMail.Location = new System.Drawing.Point(12, 156);
            this.chkMail.Name = "chkMail";
            this.chkMail.Properties.Caption = "E-mailadresser må sendes til leverandør";
            this.chkMail.Size = new System.Drawing.Size(566, 20);
            this.chkMail.StyleController = this.dataLayoutControl1;
            this.chkMail.TabIndex = 8;
            this.chkMail.CheckedChanged += new System.EventHandler(this.ChkMail_CheckedChanged);
            // 
            // chkTelefonNumre
            // 
            this.chkTelefonNumre.Location = new System.Drawing.Point(12, 132);
            this.chkTelefonNumre.Name = "chkTelefonNumre";
            this.chkTelefonNumre.Properties.Caption = "Telefonnumre må sendes til leverandør";
            this.chkTelefonNumre.Size = new System.Drawing.Size(566, 20);
            this.chkTelefonNumre.StyleController = this.dataLayoutControl1;
            this.chkTelefonNumre.TabIndex = 7;
            this.chkTelefonNumre.CheckedChanged += new System.EventHandler(this.ChkTelefonNumre_CheckedChanged);
            // 
            // chkStraksAfregning
            // 
            this.chkStraksAfregning.Enabled = false;
            this.chkStraksAfregning.Location = new System.Drawing.Point(12, 180);
            this.chkStraksAfregning.Name = "chkStraksAfregning";
            this.chkStraksAfregning.Properties.Caption = "Understøtter straksafregning";
            this.chkStraksAfregning.Size = new System.Drawing.Size(566, 20);
            this.chkStraksAfregning.StyleController = this.dataLayoutControl1;
            this.chkStraksAfregning.TabIndex = 5;
            // 
            // txtNogleWH
            // 
            this.txtNogleWH.Location = new System.Drawing.Point(106, 60);
            this.txtNogleWH.Name = "txtNogleWH";
            this.txtNogleWH.Size = new System.Drawing.Size(472, 20);
            this.txtNogleWH.StyleController = this.dataLayoutControl1;
            this.txtNogleWH.TabIndex = 2;
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Enabled = false;
            this.txtEndpoint.Location = new System.Drawing.Point(106, 36);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(472, 20);
            this.txtEndpoint.StyleController = this.dataLayoutControl1;
            this.txtEndpoint.TabIndex = 1;
            // 
            // btnOpretLeverandor
            // 
            this.btnOpretLeverandor.Location = new System.Drawing.Point(12, 204);
            this.btnOpretLeverandor.Name = "btnOpretLeverandor";
            this.btnOpretLeverandor.Size = new System.Drawing.Size(566, 22);
            this.btnOpretLeverandor.StyleController = this.dataLayoutControl1;
            this.btnOpretLeverandor.TabIndex = 6;
            this.btnOpretLeverandor.Text = "Gem";
            this.btnOpretLeverandor.Click += new System.EventHandler(this.BtnOpretLeverandoer_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(106, 84);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(472, 20);
            this.txtPassword.StyleController = this.dataLayoutControl1;
            this.txtPassword.TabIndex = 3;
            // 
            // checkedComboBoxBoligType
            // 
            this.checkedComboBoxBoligType.EditValue = "";
            this.checkedComboBoxBoligType.Location = new System.Drawing.Point(106, 108);
            this.checkedComboBoxBoligType.Name = "checkedComboBoxBoligType";
            this.checkedComboBoxBoligType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxBoligType.Size = new System.Drawing.Size(472, 20);
            this.checkedComboBoxBoligType.StyleController = this.dataLayoutControl1;
            this.checkedComboBoxBoligType.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemNavn,
            this.layoutControlItemEndpoint,
            this.layoutControlItem1,
            this.layoutControlItemEndpoint2,
            this.layoutControlItemBoligTyper,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(590, 241);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemNavn
            // 
            this.layoutControlItemNavn.Control = this.cmbLeverandoerNavn;
            this.layoutControlItemNavn.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemNavn.Name = "layoutControlItemNavn";
            this.layoutControlItemNavn.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItemNavn.Text = "Leverandør navn";
            this.layoutControlItemNavn.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemEndpoint
            // 
            this.layoutControlItemEndpoint.Control = this.txtEndpoint;
            this.layoutControlItemEndpoint.Enabled = false;
            this.layoutControlItemEndpoint.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemEndpoint.Name = "layoutControlItemEndpoint";
            this.layoutControlItemEndpoint.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItemEndpoint.Text = "Endpoint";
            this.layoutControlItemEndpoint.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtNogleWH;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem1.Text = "Nøgle/BrugerId";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemEndpoint2
            // 
            this.layoutControlItemEndpoint2.Control = this.txtPassword;
            this.layoutControlItemEndpoint2.CustomizationFormText = "Password";
            this.layoutControlItemEndpoint2.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEndpoint2.Name = "layoutControlItemEndpoint2";
            this.layoutControlItemEndpoint2.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItemEndpoint2.Text = "Password";
            this.layoutControlItemEndpoint2.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItemBoligTyper
            // 
            this.layoutControlItemBoligTyper.Control = this.checkedComboBoxBoligType;
            this.layoutControlItemBoligTyper.CustomizationFormText = "Boligtyper";
            this.layoutControlItemBoligTyper.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemBoligTyper.Name = "layoutControlItemBoligTyper";
            this.layoutControlItemBoligTyper.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItemBoligTyper.Text = "Boligtyper";
            this.layoutControlItemBoligTyper.TextSize = new System.Drawing.Size(82, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnOpretLeverandor;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(570, 29);
            this.layoutControlItem5.Text = "Gem";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkTelefonNumre;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem3.Text = "Telefonnumre";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkMail;
            this.layoutControlItem4.CustomizationFormText = "Emailadresser";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem4.Text = "Emailadresser";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkStraksAfregning;
            this.layoutControlItem2.CustomizationFormText = "Straksafregning";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(570, 24);
            this.layoutControlItem2.Text = "Straksafregning";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // cmbLeverandoerNavn
            // 
            this.cmbLeverandoerNavn.Location = new System.Drawing.Point(106, 12);
            this.cmbLeverandoerNavn.Name = "cmbLeverandoerNavn";
            this.cmbLeverandoerNavn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLeverandoerNavn.Properties.PopupSizeable = true;
            this.cmbLeverandoerNavn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbLeverandoerNavn.Size = new System.Drawing.Size(472, 20);
            this.cmbLeverandoerNavn.StyleController = this.dataLayoutControl1;
            this.cmbLeverandoerNavn.TabIndex = 0;
            this.cmbLeverandoerNavn.SelectedIndexChanged += new System.EventHandler(this.CmbLeverandoerNavn_SelectedIndexChanged);
            // 
            // AddLeverandoerForm
            // 
            this.AcceptButton = this.btnOpretLeverandor;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 241);
            this.Controls.Add(this.dataLayoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(592, 273);
            this.Name = "AddLeverandoerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opret Leverandør";
            this.Load += new System.EventHandler(this.AddLeverandoerForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddLeverandoerForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTelefonNumre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStraksAfregning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNogleWH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndpoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxBoligType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEndpoint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBoligTyper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLeverandoerNavn.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtEndpoint;
        private DevExpress.XtraEditors.SimpleButton btnOpretLeverandor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNavn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndpoint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit txtNogleWH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEndpoint2;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxBoligType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBoligTyper;
        private DevExpress.XtraEditors.CheckEdit chkStraksAfregning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit chkMail;
        private DevExpress.XtraEditors.CheckEdit chkTelefonNumre;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLeverandoerNavn;
    }
}
