/*
 * A ribbon window that shows figures for one RegnskabModel. The constructor stores the model and
 * sets the title. Load sends the model's company, property, type and period values to two stored
 * procedures: one fills the grid and the other gives a decimal total, shown as currency in the
 * ribbon. The Excel button writes the grid view to an xlsx file the user picks and then opens it,
 * and Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    public sealed class RegnskabForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Set once by the constructor and read in Load; when it is null, Load shows a warning and
        /// runs no query.
        /// </summary>
        private readonly RegnskabModel _regnskabModel;

        private RibbonControl ribbon;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroupRegnskabInfo;
        private RibbonStatusBar ribbonStatusBar;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private GridControl gridControl;
        private GridView gridViewLejerForbrug;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private BarEditItem txtPeriode;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private BarEditItem txtType;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private BarEditItem txtForbrug;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private BarButtonItem BtnExportTilExcel;
        private RibbonPageGroup ribbonPageGroupEksport;
        private BarEditItem barEditItem1;
        private RepositoryItemTextEdit repositoryItemTextEdit8;
        private IContainer components = null;

        public RegnskabForm(RegnskabModel regnskabModel)
        {
            InitializeComponent();
            _regnskabModel = regnskabModel;
            // With SelskabNr 1, EjendomNr 23 and Navn "Test", the title reads "Regnskab for 1-23:
            // Test".
            Text = $"Regnskab for {regnskabModel.SelskabNr}-{regnskabModel.EjendomNr}: {regnskabModel.Navn}";
        }

        private void BtnExportTilExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Only the suggested name in the dialog; the path the user chooses replaces it.
                var filename = "EksportFraForbrugsConnect.xlsx";
                using (var saveFileDialog = new XtraSaveFileDialog())
                {
                    saveFileDialog.Title = "Eksportere som";
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(filename);
                    saveFileDialog.FileName = filename;
                    saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.StartPosition = FormStartPosition.CenterParent;
                    var result = saveFileDialog.ShowDialog();
                    // If the user cancels, nothing is written or opened.
                    if (result == DialogResult.OK)
                    {
                        filename = saveFileDialog.FileName;
                        gridViewLejerForbrug.ExportToXlsx(filename);
                        // Opens the new file with the program the shell associates with xlsx;
                        // failures here or in the export go to the error box in the catch.
                        Process.Start(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message);
            }
        }

        private void RegnskabForm_Load(object sender, EventArgs e)
        {
            if (_regnskabModel != null)
            {
                try
                {
                    // The same parameter list feeds both stored procedures, so they query the same
                    // company, property, type and period.
                    var parameters = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("@selskabNr", _regnskabModel.SelskabNr),
                        new KeyValuePair<string, object>("@ejendomNr", _regnskabModel.EjendomNr),
                        new KeyValuePair<string, object>("@regnskabType", _regnskabModel.RegnskabTypeKodeId),
                        new KeyValuePair<string, object>("@regnskabStart", _regnskabModel.RegnskabStart),
                        new KeyValuePair<string, object>("@regnskabSlut", _regnskabModel.RegnskabSlut)
                    };
                    var regnskabInfos =
                        Program.DbContext.ExecuteStoredProcedure<RegnskabInfo>(DbName
                            .RegnskabInfoStoredProcedureName, parameters);
                    // The third argument names the result column, BelobAfregning, that is read as
                    // the decimal total.
                    var totalLejerForbrug =
                        Program.DbContext.ExecuteStoredProcedure<decimal>(DbName
                            .TotalLejerForbrugStoredProcedureName, parameters, "BelobAfregning");

                    // The grid is filled before the ribbon fields, so if a later step throws, the
                    // grid still shows its rows.
                    gridControl.DataSource = regnskabInfos;
                    // The "C" format uses the current culture, so the symbol, separators and
                    // decimals follow the user's locale settings.
                    txtForbrug.EditValue = totalLejerForbrug.ToString("C", CultureInfo.CurrentCulture);
                    txtType.EditValue = Program.Kode.GetKoderByKodeId(_regnskabModel.RegnskabTypeKodeId).KodeTekst;
                    txtPeriode.EditValue = _regnskabModel.Aar;
                }
                catch (Exception ex)
                {
                    // Any failure in the queries or the code lookup is caught and shown here, and
                    // the window stays open.
                    Dialogs.ErrorBox(ex.Message, "Fejl");
                }
            }
            else
                Dialogs.WarningBox("Kunne ikke aflæse regnskab", "Fejl");
        }

        private void RegnskabForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+Escape does not match and the window stays
            // open.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Disposes the components container if one was created, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, the read-only info fields, the export button and the grid, with
        /// BeginInit/EndInit around the setup. It also wires the Load, KeyDown and ItemClick
        /// handlers; KeyPreview lets the form see Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RegnskabForm));
            ribbon = new RibbonControl();
            txtPeriode = new BarEditItem();
            repositoryItemTextEdit5 = new RepositoryItemTextEdit();
            txtType = new BarEditItem();
            repositoryItemTextEdit6 = new RepositoryItemTextEdit();
            txtForbrug = new BarEditItem();
            repositoryItemTextEdit7 = new RepositoryItemTextEdit();
            BtnExportTilExcel = new BarButtonItem();
            barEditItem1 = new BarEditItem();
            repositoryItemTextEdit8 = new RepositoryItemTextEdit();
            ribbonPage1 = new RibbonPage();
            ribbonPageGroupRegnskabInfo = new RibbonPageGroup();
            ribbonPageGroupEksport = new RibbonPageGroup();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new RepositoryItemTextEdit();
            ribbonStatusBar = new RibbonStatusBar();
            gridControl = new GridControl();
            gridViewLejerForbrug = new GridView();
            repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            ((ISupportInitialize)ribbon).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit5).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit6).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit7).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit8).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit4).BeginInit();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)gridViewLejerForbrug).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            SuspendLayout();
            // ribbon
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[]
            {
                ribbon.ExpandCollapseItem,
                ribbon.SearchEditItem,
                txtPeriode,
                txtType,
                txtForbrug,
                BtnExportTilExcel,
                barEditItem1
            });
            ribbon.Location = new Point(0, 0);
            ribbon.MaxItemId = 17;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
            ribbon.RepositoryItems.AddRange(new RepositoryItem[]
            {
                repositoryItemButtonEdit1,
                repositoryItemTextEdit1,
                repositoryItemTextEdit2,
                repositoryItemTextEdit4,
                repositoryItemTextEdit5,
                repositoryItemTextEdit6,
                repositoryItemTextEdit7,
                repositoryItemTextEdit8
            });
            ribbon.ShowApplicationButton = DefaultBoolean.False;
            ribbon.ShowToolbarCustomizeItem = false;
            ribbon.Size = new Size(1007, 143);
            ribbon.StatusBar = ribbonStatusBar;
            ribbon.Toolbar.ShowCustomizeItem = false;
            // txtPeriode
            txtPeriode.Caption = "Periode                 ";
            txtPeriode.Edit = repositoryItemTextEdit5;
            txtPeriode.EditWidth = 200;
            txtPeriode.Id = 12;
            txtPeriode.Name = "txtPeriode";
            // repositoryItemTextEdit5
            repositoryItemTextEdit5.AutoHeight = false;
            repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            repositoryItemTextEdit5.ReadOnly = true;
            // txtType
            txtType.Caption = "Type                     ";
            txtType.Edit = repositoryItemTextEdit6;
            txtType.EditWidth = 200;
            txtType.Id = 13;
            txtType.Name = "txtType";
            // repositoryItemTextEdit6
            repositoryItemTextEdit6.AutoHeight = false;
            repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            repositoryItemTextEdit6.ReadOnly = true;
            // txtForbrug
            txtForbrug.Caption = "Total lejer forbrug";
            txtForbrug.Edit = repositoryItemTextEdit7;
            txtForbrug.EditWidth = 200;
            txtForbrug.Id = 14;
            txtForbrug.Name = "txtForbrug";
            // repositoryItemTextEdit7
            repositoryItemTextEdit7.AutoHeight = false;
            repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            repositoryItemTextEdit7.ReadOnly = true;
            // BtnExportTilExcel
            BtnExportTilExcel.Caption = "Til Excel";
            BtnExportTilExcel.Id = 15;
            BtnExportTilExcel.ImageOptions.Image = (Image)resources.GetObject("BtnExportTilExcel.ImageOptions.Image");
            BtnExportTilExcel.ImageOptions.LargeImage = (Image)resources.GetObject("BtnExportTilExcel.ImageOptions.LargeImage");
            BtnExportTilExcel.Name = "BtnExportTilExcel";
            BtnExportTilExcel.ItemClick += BtnExportTilExcel_ItemClick;
            // barEditItem1
            barEditItem1.Caption = "barEditItem1";
            barEditItem1.Edit = repositoryItemTextEdit8;
            barEditItem1.Id = 16;
            barEditItem1.Name = "barEditItem1";
            // repositoryItemTextEdit8
            repositoryItemTextEdit8.AutoHeight = false;
            repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // ribbonPage1
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroupRegnskabInfo, ribbonPageGroupEksport });
            ribbonPage1.Name = "ribbonPage1";
            // ribbonPageGroupRegnskabInfo
            ribbonPageGroupRegnskabInfo.ItemLinks.Add(txtPeriode);
            ribbonPageGroupRegnskabInfo.ItemLinks.Add(txtType);
            ribbonPageGroupRegnskabInfo.ItemLinks.Add(txtForbrug);
            ribbonPageGroupRegnskabInfo.ItemsLayout = RibbonPageGroupItemsLayout.ThreeRows;
            ribbonPageGroupRegnskabInfo.Name = "ribbonPageGroupRegnskabInfo";
            ribbonPageGroupRegnskabInfo.Text = "Regnskab information";
            // ribbonPageGroupEksport
            ribbonPageGroupEksport.AllowTextClipping = false;
            ribbonPageGroupEksport.ItemLinks.Add(BtnExportTilExcel);
            ribbonPageGroupEksport.Name = "ribbonPageGroupEksport";
            ribbonPageGroupEksport.Text = "Eksport";
            // repositoryItemButtonEdit1
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // repositoryItemTextEdit1
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // repositoryItemTextEdit2
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // repositoryItemTextEdit4
            repositoryItemTextEdit4.AutoHeight = false;
            repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // ribbonStatusBar
            ribbonStatusBar.Location = new Point(0, 501);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new Size(1007, 31);
            // gridControl
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new Point(0, 143);
            gridControl.MainView = gridViewLejerForbrug;
            gridControl.MenuManager = ribbon;
            gridControl.Name = "gridControl";
            gridControl.Size = new Size(1007, 358);
            gridControl.TabIndex = 2;
            gridControl.ViewCollection.AddRange(new BaseView[] { gridViewLejerForbrug });
            // gridViewLejerForbrug
            gridViewLejerForbrug.GridControl = gridControl;
            gridViewLejerForbrug.Name = "gridViewLejerForbrug";
            gridViewLejerForbrug.OptionsView.ShowFooter = true;
            // repositoryItemTextEdit3
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // RegnskabForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1007, 532);
            Controls.Add(gridControl);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "RegnskabForm";
            Ribbon = ribbon;
            StartPosition = FormStartPosition.CenterParent;
            StatusBar = ribbonStatusBar;
            Load += RegnskabForm_Load;
            KeyDown += RegnskabForm_KeyDown;
            ((ISupportInitialize)ribbon).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit5).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit6).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit7).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit8).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit4).EndInit();
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)gridViewLejerForbrug).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
