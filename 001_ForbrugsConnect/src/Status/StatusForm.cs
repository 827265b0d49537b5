/*
 * A ribbon form lists status rows returned by stored procedures in a grid, and the same file holds
 * a shared notification holder. The constructor fills the "Vis data for" radio group with four
 * scopes, selects scope 1 and loads the status for the current accounting model. Picking a scope,
 * or toggling the status-bar check box, clears the grid and calls one of four loaders. Each loader
 * sends the shared VisFejlChecked value as @Niveau, sorts rows newest first and turns level codes
 * "0", "1" and "2" into readable text. FcNotification hands out one lazily created instance that
 * carries an event handler field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ForbrugsConnect.Notifications;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace ForbrugsConnect.Status
{
    /// <summary>
    /// The grid columns bind by FieldName, so each FieldName set in InitializeComponent must match
    /// a property of StatusModel.
    /// </summary>
    public sealed class StatusForm : RibbonForm
    {
        public StatusForm(RegnskabModel regnskabModel, int selskabNr, int ejendomNr, SystemSettings systemSettings)
        {
            // The designer controls must exist before the constructor adds radio items and loads
            // data into the grid.
            InitializeComponent();

            _regnskabModel = regnskabModel;
            _systemSettings = systemSettings;
            SelskabNr = selskabNr;
            EjendomNr = ejendomNr;
            
            // The item values 1 to 4 are what the selection handler switches on and uses to build
            // the form title, so they must stay in this order.
            repoRadioGroupVisData.Items.Add(new RadioGroupItem(1, "Aktuelt regnskab"));
            repoRadioGroupVisData.Items.Add(new RadioGroupItem(2, "Aktuel ejendom"));
            repoRadioGroupVisData.Items.Add(new RadioGroupItem(3, "Mine ejendomme"));
            repoRadioGroupVisData.Items.Add(new RadioGroupItem(4, "Alle ejendomme"));
            radioGroupVisData.EditValue = 1;
            Text = $"Status for {repoRadioGroupVisData.Items[0].Description}";

            // VisFejlChecked is still 0 here, so the first load always sends @Niveau = 0.
            HentStatusForRegnskab();
            gridViewStatus.BestFitColumns();
        }

        /// <summary>
        /// This model is only used by the current-accounting scope, through its AcRegnskabEjdId.
        /// </summary>
        private readonly RegnskabModel _regnskabModel;
        /// <summary>
        /// This supplies the Funktion parameter for the "Mine ejendomme" scope.
        /// </summary>
        private readonly SystemSettings _systemSettings;

        private RibbonControl ribbon;
        private RibbonStatusBar ribbonStatusBar;
        private RepositoryItemComboBox repoBtnStatusVis;
        private RibbonPage ribbonPageStatusMain;
        private RibbonPageGroup ribbonPageGroupStatusMain;
        private GridControl gridControlStatus;
        private GridView gridViewStatus;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private RepositoryItemRadioGroup repoRadioGroupVisInfoFejl;
        private BarEditItem radioGroupVisData;
        private RepositoryItemRadioGroup repoRadioGroupVisData;
        private RepositoryItemCheckEdit repoChkVisFejl;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit2;
        private BarEditItem chkVisKunFejl;
        private RepositoryItemCheckEdit repoChkVisKunFejl;
        private GridColumn colSelskabNr;
        private GridColumn colEjendomNr;
        private GridColumn colPeriodeFra;
        private GridColumn colPeriodetil;
        private GridColumn colAntalRecords;
        private GridColumn colBemaerkning;
        private GridColumn colNiveau;
        private GridColumn colOprettet;
        private GridColumn colRegnskabNavn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SelskabNr and EjendomNr are fixed when the form is built and used only by the
        /// current-property scope.
        /// </summary>
        private int SelskabNr { get; }
        private int EjendomNr { get; }

        private int VisFejlChecked { get; set; }

        private void HentStatusForRegnskab()
        {
            // With no model the method returns without querying, so the grid keeps whatever
            // DataSource it already had, which is null after a scope change.
            if (_regnskabModel == null) return;
        
            var parameters = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@AcRegnskabEjdId", _regnskabModel.AcRegnskabEjdId),
                new KeyValuePair<string, object>("@Niveau", VisFejlChecked)
            };

            try
            {
                // Rows are ordered by Oprettet, descending, so the newest entry comes first.
                var statusModels = Program.DbContext
                    .ExecuteStoredProcedure<StatusModel>(DbName.HentStatusForRegnskabStoredProcedureName, parameters)
                    .OrderByDescending(s => s.Oprettet);

                // The loop rewrites Niveau on each row object in place; codes other than "0", "1"
                // and "2" are left as they are.
                foreach (var statusModel in statusModels)
                {
                    switch (statusModel.Niveau)
                    {
                        case "0":
                            statusModel.Niveau = @"Information";
                            break;
                        case "1":
                            statusModel.Niveau = @"Advarsel";
                            break;
                        case "2":
                            statusModel.Niveau = @"Fejl";
                            break;
                    }
                }

                gridControlStatus.DataSource = statusModels;
            }
            catch (Exception ex)
            {
                // A failed query only shows the message; after a scope change the grid stays empty
                // because its DataSource was already cleared.
                XtraMessageBox.Show(ex.Message, @"Fejl");
            }
        }

        private void HentStatusForEjendom()
        {
            var parameters = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@SelskabNr", SelskabNr),
                new KeyValuePair<string, object>("@EjendomNr", EjendomNr),
                new KeyValuePair<string, object>("@Niveau", VisFejlChecked)
            };

            try
            {
                var statusModels = Program.DbContext
                    .ExecuteStoredProcedure<StatusModel>(DbName.HentStatusForEjendomStoredProcedureName, parameters)
                    .OrderByDescending(s => s.Oprettet);

                foreach (var statusModel in statusModels)
                {
                    switch (statusModel.Niveau)
                    {
                        case "0":
                            statusModel.Niveau = @"Information";
                            break;
                        case "1":
                            statusModel.Niveau = @"Advarsel";
                            break;
                        case "2":
                            statusModel.Niveau = @"Fejl";
                            break;
                    }
                }

                gridControlStatus.DataSource = statusModels;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, @"Fejl");
            }
        }

        private void HentStatusForMineEjendom()
        {
            // Environment.UserName is the logon name of the user running the process.
            var parameters = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@Bruger", Environment.UserName ),
                new KeyValuePair<string, object>("@Funktion", _systemSettings.Funktion),
                new KeyValuePair<string, object>("@Niveau", VisFejlChecked)
            };

            try
            {
                var statusModels = Program.DbContext
                    .ExecuteStoredProcedure<StatusModel>(DbName.HentStatusForMineEjendommeStoredProcedureName, parameters)
                    .OrderByDescending(s => s.Oprettet);

                foreach (var statusModel in statusModels)
                {

                    switch (statusModel.Niveau)
                    {
                        case "0":
                            statusModel.Niveau = @"Information";
                            break;
                        case "1":
                            statusModel.Niveau = @"Advarsel";
                            break;
                        case "2":
                            statusModel.Niveau = @"Fejl";
                            break;
                    }
                }

                gridControlStatus.DataSource = statusModels;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, @"Fejl");
            }
        }
        
        /// <summary>
        /// Only the level filter is passed, so this scope is not limited by company, property or
        /// user.
        /// </summary>
        private void HentStatusForAlleEjendom()
        {
            var parameters = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@Niveau", VisFejlChecked)
            };

            try
            {
                var statusModels = Program.DbContext
                    .ExecuteStoredProcedure<StatusModel>(DbName.HentStatusForAlleEjendommeStoredProcedureName, parameters)
                    .OrderByDescending(s => s.Oprettet);

                foreach (var statusModel in statusModels)
                {
                    switch (statusModel.Niveau)
                    {
                        case "0":
                            statusModel.Niveau = @"Information";
                            break;
                        case "1":
                            statusModel.Niveau = @"Advarsel";
                            break;
                        case "2":
                            statusModel.Niveau = @"Fejl";
                            break;
                    }
                }

                gridControlStatus.DataSource = statusModels;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, @"Fejl");
            }
        }

        private void RepoRadioGroupVisData_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // EditValue must hold a boxed int from 1 to 4; subtracting 1 gives the item index, so
            // value 3 reads Items[2], "Mine ejendomme", for the title.
            Text = $"Status for {repoRadioGroupVisData.Items[(int)radioGroupVisData.EditValue-1].Description}";
            // Clearing first means a failed or skipped load leaves an empty grid rather than rows
            // from the previous scope.
            gridControlStatus.DataSource = null;

            // The switch matches boxed int constants; any other value loads nothing and the grid
            // stays empty.
            switch (radioGroupVisData.EditValue)
            {
                case 1:
                    HentStatusForRegnskab();
                    break;
                case 2:
                    HentStatusForEjendom();
                    break;
                case 3:
                    HentStatusForMineEjendom();
                    break;
                case 4:
                    HentStatusForAlleEjendom();
                    break;
            }

            // After the reload the form is brought to the front and the columns are re-fitted to
            // the new rows.
            BringToFront();
            gridViewStatus.BestFitColumns();
        }

        private void ChkVisKunFejl_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue must hold a boxed bool here; a checked box maps to 1 and an unchecked one
            // to 0.
            var checkEdit = (bool)chkVisKunFejl.EditValue;
            switch (checkEdit)
            {
                case true:
                    VisFejlChecked = 1;
                    break;
                case false:
                    VisFejlChecked = 0;
                    break;
            }

            // The selection handler is called directly so the current scope reloads with the new
            // level value.
            RepoRadioGroupVisData_SelectedIndexChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the ribbon, the status bar and the grid, and wires both event handlers; the
        /// Oprettet column is shown in the form dd-MM-yyyy HH:mm:ss.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusForm));
            ribbon = new RibbonControl();
            radioGroupVisData = new BarEditItem();
            repoRadioGroupVisData = new RepositoryItemRadioGroup();
            chkVisKunFejl = new BarEditItem();
            repoChkVisKunFejl = new RepositoryItemCheckEdit();
            ribbonPageStatusMain = new RibbonPage();
            ribbonPageGroupStatusMain = new RibbonPageGroup();
            repoBtnStatusVis = new RepositoryItemComboBox();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            repositoryItemCheckedComboBoxEdit1 = new RepositoryItemCheckedComboBoxEdit();
            repositoryItemRadioGroup1 = new RepositoryItemRadioGroup();
            repoRadioGroupVisInfoFejl = new RepositoryItemRadioGroup();
            repoChkVisFejl = new RepositoryItemCheckEdit();
            repositoryItemCheckedComboBoxEdit2 = new RepositoryItemCheckedComboBoxEdit();
            ribbonStatusBar = new RibbonStatusBar();
            gridControlStatus = new GridControl();
            gridViewStatus = new GridView();
            colSelskabNr = new GridColumn();
            colEjendomNr = new GridColumn();
            colRegnskabNavn = new GridColumn();
            colPeriodeFra = new GridColumn();
            colPeriodetil = new GridColumn();
            colAntalRecords = new GridColumn();
            colBemaerkning = new GridColumn();
            colNiveau = new GridColumn();
            colOprettet = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoRadioGroupVisData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoChkVisKunFejl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoBtnStatusVis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoRadioGroupVisInfoFejl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repoChkVisFejl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStatus).BeginInit();
            SuspendLayout();

            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[]
            {
                ribbon.ExpandCollapseItem,
                ribbon.SearchEditItem,
                radioGroupVisData,
                chkVisKunFejl
            });
            ribbon.Location = new Point(0, 0);
            ribbon.MaxItemId = 14;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] { ribbonPageStatusMain });
            ribbon.RepositoryItems.AddRange(new RepositoryItem[]
            {
                repoBtnStatusVis,
                repositoryItemCheckEdit1,
                repositoryItemCheckedComboBoxEdit1,
                repositoryItemRadioGroup1,
                repoRadioGroupVisInfoFejl,
                repoRadioGroupVisData,
                repoChkVisFejl,
                repositoryItemCheckedComboBoxEdit2,
                repoChkVisKunFejl
            });
            ribbon.ShowApplicationButton = DefaultBoolean.False;
            ribbon.ShowToolbarCustomizeItem = false;
            ribbon.Size = new Size(926, 158);
            ribbon.StatusBar = ribbonStatusBar;
            ribbon.Toolbar.ShowCustomizeItem = false;

            radioGroupVisData.Caption = "Vis data for";
            radioGroupVisData.Edit = repoRadioGroupVisData;
            radioGroupVisData.EditHeight = 50;
            radioGroupVisData.EditWidth = 350;
            radioGroupVisData.Id = 8;
            radioGroupVisData.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("radioGroupVisData.ImageOptions.SvgImage");
            radioGroupVisData.Name = "radioGroupVisData";

            repoRadioGroupVisData.Columns = 2;
            repoRadioGroupVisData.GlyphAlignment = HorzAlignment.Default;
            repoRadioGroupVisData.Name = "repoRadioGroupVisData";
            repoRadioGroupVisData.SelectedIndexChanged += RepoRadioGroupVisData_SelectedIndexChanged;

            chkVisKunFejl.Caption = "Vis Fejl";
            chkVisKunFejl.Edit = repoChkVisKunFejl;
            chkVisKunFejl.Id = 13;
            chkVisKunFejl.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("chkVisKunFejl.ImageOptions.SvgImage");
            chkVisKunFejl.Name = "chkVisKunFejl";
            chkVisKunFejl.EditValueChanged += ChkVisKunFejl_EditValueChanged;

            repoChkVisKunFejl.AutoHeight = false;
            repoChkVisKunFejl.Name = "repoChkVisKunFejl";

            ribbonPageStatusMain.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroupStatusMain });
            ribbonPageStatusMain.Name = "ribbonPageStatusMain";
            ribbonPageStatusMain.Text = "Main";

            ribbonPageGroupStatusMain.ItemLinks.Add(radioGroupVisData);
            ribbonPageGroupStatusMain.Name = "ribbonPageGroupStatusMain";
            ribbonPageGroupStatusMain.Text = "Opsætning";

            repoBtnStatusVis.AutoHeight = false;
            repoBtnStatusVis.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repoBtnStatusVis.Name = "repoBtnStatusVis";

            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";

            repositoryItemRadioGroup1.Columns = 2;
            repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";

            repoRadioGroupVisInfoFejl.Columns = 2;
            repoRadioGroupVisInfoFejl.GlyphAlignment = HorzAlignment.Default;
            repoRadioGroupVisInfoFejl.Name = "repoRadioGroupVisInfoFejl";

            repoChkVisFejl.AutoHeight = false;
            repoChkVisFejl.Name = "repoChkVisFejl";

            repositoryItemCheckedComboBoxEdit2.AutoHeight = false;
            repositoryItemCheckedComboBoxEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemCheckedComboBoxEdit2.Name = "repositoryItemCheckedComboBoxEdit2";

            ribbonStatusBar.ItemLinks.Add(chkVisKunFejl);
            ribbonStatusBar.Location = new Point(0, 575);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new Size(926, 24);

            gridControlStatus.Dock = DockStyle.Fill;
            gridControlStatus.Location = new Point(0, 158);
            gridControlStatus.MainView = gridViewStatus;
            gridControlStatus.MenuManager = ribbon;
            gridControlStatus.Name = "gridControlStatus";
            gridControlStatus.Size = new Size(926, 417);
            gridControlStatus.TabIndex = 2;
            gridControlStatus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewStatus });

            gridViewStatus.Columns.AddRange(new GridColumn[]
            {
                colSelskabNr,
                colEjendomNr,
                colRegnskabNavn,
                colPeriodeFra,
                colPeriodetil,
                colAntalRecords,
                colBemaerkning,
                colNiveau,
                colOprettet
            });
            gridViewStatus.GridControl = gridControlStatus;
            gridViewStatus.Name = "gridViewStatus";

            colSelskabNr.Caption = "SelskabNr";
            colSelskabNr.FieldName = "SelskabNr";
            colSelskabNr.MinWidth = 10;
            colSelskabNr.Name = "colSelskabNr";
            colSelskabNr.Visible = true;
            colSelskabNr.VisibleIndex = 0;
            colSelskabNr.Width = 58;

            colEjendomNr.Caption = "EjendomNr";
            colEjendomNr.FieldName = "EjendomNr";
            colEjendomNr.Name = "colEjendomNr";
            colEjendomNr.Visible = true;
            colEjendomNr.VisibleIndex = 1;
            colEjendomNr.Width = 66;

            colRegnskabNavn.Caption = "Regnskab";
            colRegnskabNavn.FieldName = "RegnskabNavn";
            colRegnskabNavn.Name = "colRegnskabNavn";
            colRegnskabNavn.Visible = true;
            colRegnskabNavn.VisibleIndex = 2;
            colRegnskabNavn.Width = 133;

            colPeriodeFra.Caption = "PeriodeFra";
            colPeriodeFra.FieldName = "PeriodeFra";
            colPeriodeFra.Name = "colPeriodeFra";
            colPeriodeFra.Visible = true;
            colPeriodeFra.VisibleIndex = 3;
            colPeriodeFra.Width = 70;

            colPeriodetil.Caption = "PeriodeTil";
            colPeriodetil.FieldName = "PeriodeTil";
            colPeriodetil.Name = "colPeriodetil";
            colPeriodetil.Visible = true;
            colPeriodetil.VisibleIndex = 4;
            colPeriodetil.Width = 69;

            colAntalRecords.Caption = "Antal";
            colAntalRecords.FieldName = "AntalRecords";
            colAntalRecords.Name = "colAntalRecords";
            colAntalRecords.Visible = true;
            colAntalRecords.VisibleIndex = 5;
            colAntalRecords.Width = 44;

            colBemaerkning.Caption = "Bemærkning";
            colBemaerkning.FieldName = "Bemaerkning";
            colBemaerkning.Name = "colBemaerkning";
            colBemaerkning.Visible = true;
            colBemaerkning.VisibleIndex = 6;
            colBemaerkning.Width = 412;

            colNiveau.Caption = "Niveau";
            colNiveau.FieldName = "Niveau";
            colNiveau.Name = "colNiveau";
            colNiveau.Visible = true;
            colNiveau.VisibleIndex = 7;
            colNiveau.Width = 42;

            colOprettet.Caption = "Oprettet";
            colOprettet.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm:ss";
            colOprettet.DisplayFormat.FormatType = FormatType.Custom;
            colOprettet.FieldName = "Oprettet";
            colOprettet.Name = "colOprettet";
            colOprettet.Visible = true;
            colOprettet.VisibleIndex = 8;
            colOprettet.Width = 103;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(926, 599);
            Controls.Add(gridControlStatus);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            MinimumSize = new Size(800, 600);
            Name = "StatusForm";
            Ribbon = ribbon;
            StartPosition = FormStartPosition.CenterParent;
            StatusBar = ribbonStatusBar;
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoRadioGroupVisData).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoChkVisKunFejl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoBtnStatusVis).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoRadioGroupVisInfoFejl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repoChkVisFejl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewStatus).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

namespace ForbrugsConnect.Notifications
{
    /// <summary>
    /// The static field gives callers one shared instance, but the public constructor still lets
    /// code create separate ones.
    /// </summary>
    public class FcNotification
    {
        private static FcNotification _fcNotification;

        public FcNotification()
        {

        }

        /// <summary>
        /// The instance is created on the first call and the same object is returned on later
        /// calls.
        /// </summary>
        public static FcNotification GetFcNotification()
        {
            if (_fcNotification == null)
                _fcNotification = new FcNotification();
            return _fcNotification;
        }

        /// <summary>
        /// The field starts as a handler whose body is empty, so invoking it before anything else
        /// is attached does nothing.
        /// </summary>
        public System.EventHandler OnRegnskabDataChanged = new System.EventHandler((a, c) =>
        {

        });
    }
}
