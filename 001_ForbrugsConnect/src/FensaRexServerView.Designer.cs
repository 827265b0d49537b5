namespace ForbrugsConnect
{
    partial class FensaRexServerView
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
            this.gridServere = new DevExpress.XtraGrid.GridControl();
            this.gridViewServere = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNavn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProtocol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnVaelg = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridServere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServere)).BeginInit();
            this.SuspendLayout();
            // 
            // gridServere
            // 
            this.gridServere.MainView = this.gridViewServere;
            this.gridServere.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewServere});
            this.gridServere.Location = new System.Drawing.Point(12, 12);
            this.gridServere.Name = "gridServere";
            this.gridServere.Size = new System.Drawing.Size(420, 180);
            this.gridServere.TabIndex = 0;
            // 
            // gridViewServere
            // 
            this.gridViewServere.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNavn,
            this.colIp,
            this.colProtocol});
            this.gridViewServere.GridControl = this.gridServere;
            this.gridViewServere.OptionsBehavior.Editable = false;
            this.gridViewServere.OptionsView.ShowGroupPanel = false;
            this.gridViewServere.Name = "gridViewServere";
            this.gridViewServere.DoubleClick += new System.EventHandler(this.GridViewServere_DoubleClick);
            // 
            // colNavn
            // 
            this.colNavn.FieldName = "Name";
            this.colNavn.Visible = true;
            this.colNavn.VisibleIndex = 0;
            this.colNavn.Width = 180;
            this.colNavn.Name = "colNavn";
            this.colNavn.Caption = "Navn";
            // 
            // colIp
            // 
            this.colIp.FieldName = "Ip";
            this.colIp.Visible = true;
            this.colIp.VisibleIndex = 1;
            this.colIp.Width = 140;
            this.colIp.Name = "colIp";
            this.colIp.Caption = "IP";
            // 
            // colProtocol
            // 
            this.colProtocol.FieldName = "Protocol";
            this.colProtocol.Visible = true;
            this.colProtocol.VisibleIndex = 2;
            this.colProtocol.Width = 80;
            this.colProtocol.Name = "colProtocol";
            this.colProtocol.Caption = "Protokol";
            // 
            // btnVaelg
            // 
            this.btnVaelg.Location = new System.Drawing.Point(327, 200);
            this.btnVaelg.Name = "btnVaelg";
            this.btnVaelg.Size = new System.Drawing.Size(105, 26);
            this.btnVaelg.TabIndex = 5;
            this.btnVaelg.Text = "Vælg";
            this.btnVaelg.Click += new System.EventHandler(this.BtnVaelg_Click);
            // 
            // FensaRexServerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnVaelg;
            this.ClientSize = new System.Drawing.Size(444, 238);
            this.Controls.Add(this.gridServere);
            this.Controls.Add(this.btnVaelg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FensaRexServerView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg FensaRex server";
            ((System.ComponentModel.ISupportInitialize)(this.gridServere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewServere)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridServere;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewServere;
        private DevExpress.XtraGrid.Columns.GridColumn colNavn;
        private DevExpress.XtraGrid.Columns.GridColumn colIp;
        private DevExpress.XtraGrid.Columns.GridColumn colProtocol;
        private DevExpress.XtraEditors.SimpleButton btnVaelg;
    }
}
