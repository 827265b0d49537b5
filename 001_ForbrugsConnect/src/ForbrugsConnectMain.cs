/*
 * Main ribbon window that lists properties (ejendomme) from a stored procedure and shows the
 * accounting records (regnskaber) of the focused property as tiles. When the focus moves, two
 * timers delay the reload of the tiles and of the chart, so fast scrolling leads to one load once
 * it stops. Focusing a tile fetches that record's latest sync date and status, and falls back to a
 * request tracker for records whose KendeTegn is "I". The ribbon groups and buttons carry tags
 * that hold lists of record-type codes.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraSplashScreen;
using ForbrugsConnect.Notifications;
using ForbrugsConnect.Regnskab;
using ForbrugsConnectDAL;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvToolbox;
using KonvUiToolbox;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Tile;
using BeaconLib;

namespace ForbrugsConnect
{

    public partial class ForbrugsConnectMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Built from the database id in the constructor; _systemSettings holds the settings it
        /// loads there.
        /// </summary>
        private readonly SystemSettingsLoader _settingsLoader;
        /// <summary>
        /// Kept in a field so the finally block in IndlaesEjendomme can close the overlay that the
        /// try block opened.
        /// </summary>
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle _splashScreenHandle;
        private SystemSettings _systemSettings;
        private System.ComponentModel.IContainer components = null;

        public ForbrugsConnectMain(string dbId)
        {
            // Must run first, because every line below uses designer-created controls such as
            // tileViewLayout and TxtVersion.
            InitializeComponent();

            Text = "Valdafen ForbrugsConnect";

            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Program.UserSettings.LayoutTema;

            // Both handlers run each time regnskab data changes elsewhere, so the tiles and the
            // chart are refreshed without any user action.
            FcNotification.GetFcNotification().OnRegnskabDataChanged += RefreshRegnskabTileView;
            FcNotification.GetFcNotification().OnRegnskabDataChanged += RefreshRegnskabBelobChart;

            tileViewLayout.ItemCustomize += TileViewLayout_ItemCustomize;

            // Runs before the settings load and only sets control state, so it doesn't depend on
            // _systemSettings.
            LayoutSetup();

            _settingsLoader = new SystemSettingsLoader(dbId, Program.ApplicationName);
            _systemSettings = _settingsLoader.Load();

            TxtVersion.Caption = "Version: " + System.Windows.Forms.Application.ProductVersion;
            TxtDatabase.Caption = "Database: " + dbId.ToUpper();

            // The property list is loaded in Load, not here, so the overlay panel has a created
            // form to cover.
            Load += ForbrugsConnectMain_Load;
            FormClosing += ForbrugsConnectMain_FormClosing;
        }

        private void LayoutSetup()
        {
            SkiftChartSourceRadioGroup.EditValue = true; //Ved default skal chart vise forbrug pr. regnskab

            BtnHentData.Visibility = Program.IsAdmin ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            ribbonPageGroupLeverandoer.Visible = Program.IsAdmin;

            ribbonPageGroupSynkronisering.Tag = "X;E"; //X=Afsluttet;E=E-MOK (Se ForbrugsConnectDAL.Command.FrbRegnskabCommand)
            ribbonPageGroupKorrektion.Tag = "X;E"; //X=Afsluttet;E=E-MOK (Se ForbrugsConnectDAL.Command.FrbRegnskabCommand)
            ribbonPageGroupAarsRegnskab.Tag = "X";
            ribbonPageGroupSynkroniser.Tag = "W;I;E;T;P;K"; //W=WEB, I=IW, E=E-MOK, T=TES, P=Proud, K=KS Regnskaber (Se ForbrugsConnectDAL.Command.FrbRegnskabCommand)
            BtnSendData.Tag = "W;I;T;P;K;E"; //W=WEB, I=IW, E=E-MOK, T=TES, P=Proud, K=KS Regnskaber (Se ForbrugsConnectDAL.Command.FrbRegnskabCommand)
            btnGenindlaesRegnskab.Tag = "I;T;P;W";
            BtnOmregnForbrugsRegnskab.Tag = "I;T;P;W";

            btnSystemIndstillinger.Visibility = Program.IsAdmin ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            RegnskabStatusVisOpsaetningRadioGroup.EditValue = true; //Ved default skal status visning vise Fors.opgørelse aktive

            chkVisFindTekst.Checked = true;
        }


        /// <summary>
        /// Because the override is sealed, no subclass can change what the constructor's assignment
        /// to Text does.
        /// </summary>
        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }
        private DateTime RegnskabStart { get; set; }
        private void ForbrugsConnectMain_Load(object sender, EventArgs e)
        {
            IndlaesEjendomme();
        }

        private IOverlaySplashScreenHandle ShowProgressPanel()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }

        private void CloseProgressPanel(IOverlaySplashScreenHandle handle)
        {
            // If ShowOverlayForm throws on the first load, the field is still null and closing is
            // skipped.
            if (handle != null)
                SplashScreenManager.CloseOverlayForm(handle);
        }

        private void IndlaesEjendomme()
        {
            try
            {
                _splashScreenHandle = ShowProgressPanel();

                var model = Program.DbContext.ExecuteStoredProcedure<EjendomModel>(DbName.EjendommeStoredProcedureName);

                ejendomGridControl.DataSource = model;
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message, "Fejl");
                // After the error box, the exception is rethrown, so it leaves the Load handler;
                // the finally block still removes the overlay.
                throw;
            }
            finally
            {
                CloseProgressPanel(_splashScreenHandle);
            }
        }

        private void ViewLayoutCarousel_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Stop followed by Start restarts the interval, so each new focus change pushes the
            // tile reload further back; loading runs once, after the last change.
            loadejendommeTimer.Stop();
            loadejendommeTimer.Start();
        }

        private void CheckItemAfsluttede_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RefreshRegnskaber(sender, e);
        }

        private void RefreshRegnskaber(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var handleBefore = tileViewLayout.FocusedRowHandle;
            var rowcountBefore = tileViewLayout.RowCount;

            var layoutView = ejendomGridControl.MainView;
            LoadRegnskaberIntoTiles(layoutView);
            LoadChartDataFromRegnskabRecord();
            EnableSyncButtons();
            // The old handle is restored only when the number of tiles is unchanged. With 5 tiles
            // and handle 3 focused, a refresh that returns 5 tiles focuses handle 3 again. If it
            // returns 4, the handle might now point at a different record, so the view keeps its
            // default focus.
            if (rowcountBefore == tileViewLayout.RowCount) tileViewLayout.FocusedRowHandle = handleBefore;

            // Column widths are fitted again because the reload may have changed the cell
            // contents.
            gridViewRegnskabStatus.BestFitColumns();
            viewGrid.BestFitColumns();
        }

        /// <summary>
        /// Returner seneste synkroniserede dato for regnskaber
        /// </summary>
        private SqlResultBesked HentSenesteSynkroniseretDatoForRegnskab(RegnskabModel regnskabModel)
        {
            SqlResultBesked model = null;
            try
            {
                var parameters = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@ACRegnskabEjdId", regnskabModel.AcRegnskabEjdId) };
                // Only the first row is used; with no rows the result is null.
                model = Program.DbContext.ExecuteStoredProcedure<SqlResultBesked>(DbName.HentSenesteSynkroniseringStoredProcedureName, parameters).FirstOrDefault();

                if (model == null)
                {
                    if (!string.IsNullOrWhiteSpace(regnskabModel.KendeTegn)) //IW benytter også RequestTracker
                    {
                        // Equals is an ordinal, case-sensitive compare, so only an exact "I"
                        // reaches the request tracker.
                        if (regnskabModel.KendeTegn.Equals("I"))
                        {
                            var dateTime = Program.DbContext.HentSenesteSyncFraRequestTracker(regnskabModel.SelskabNr, regnskabModel.EjendomNr, regnskabModel.BygningId, regnskabModel.EjendomId);
                            if (dateTime != null)
                                model = new SqlResultBesked { Oprettet = dateTime };
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // On failure the error is shown and null is returned, which the caller displays as
                // "Aldrig".
                Dialogs.ErrorBox(e.Message, "Fejl");
            }
            return model;
        }

        private void LayoutGallery_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            switch (e.Item.Caption)
            {
                case "Liste":
                    // Views are looked up by name in ViewCollection. When the grid isn't inside
                    // panelMain, or the caption is anything else, the current view stays.
                    if (panelMain.Controls.Contains(ejendomGridControl)) ejendomGridControl.MainView = ejendomGridControl.ViewCollection.FirstOrDefault(v => v.Name == viewGrid.Name);
                    break;
                case "Karrusel":
                    if (panelMain.Controls.Contains(ejendomGridControl)) ejendomGridControl.MainView = ejendomGridControl.ViewCollection.FirstOrDefault(v => v.Name == viewLayoutCarousel.Name);
                    break;
            }
        }

        private void LoadTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the timer fire once per burst of focus changes instead of
            // repeating.
            loadejendommeTimer.Stop();

            //Fylde tiles med regnskaber uafhængigt af hvordan Ejendomme er visuelt formateret.
            var layoutView = ejendomGridControl.MainView;
            LoadRegnskaberIntoTiles(layoutView);
        }

        private void LoadChartTimer_Tick(object sender, EventArgs e)
        {
            loadChartTimer.Stop();
            LoadChartDataFromRegnskabRecord();
        }

        private void TileViewLayout_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The chart waits for the debounce, but the sync date and the status below are fetched
            // on every focus change, which means two stored-procedure calls each time.
            loadChartTimer.Stop();
            loadChartTimer.Start();

            // If the handle doesn't give a RegnskabModel, the captions keep their old text, but
            // the buttons are still updated below.
            if (tileViewLayout.GetRow(e.FocusedRowHandle) is RegnskabModel model)
            {
                var model1 = HentSenesteSynkroniseretDatoForRegnskab(model);
                var model2 = HentSenesteStatusForRegnskab(model);

                txtSidsteSync.Caption = model1 != null ? $"Sidst synkroniseret: {model1.Oprettet}" : "Sidst synkroniseret: Aldrig";

                if (model2 == null)
                    txtStatusLog.Caption = "Status: Ingen";
                else
                {
                    // Line breaks are removed so the status caption stays on one line in the
                    // ribbon.
                    model2.Bemaerkning = model2.Bemaerkning.Replace(Environment.NewLine, "");
                    txtStatusLog.Caption = "Status: " + model2.Bemaerkning.Trim();
                }
            }
            EnableSyncButtons();
            EnableButtonsOnAarsRegnskab();
        }

        /// <summary>
        /// Returner seneste status for et regnskab
        /// </summary>
        private SqlResultBesked HentSenesteStatusForRegnskab(RegnskabModel regnskabModel)
        {
            try
            {
                var parameters = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@ACRegnskabEjdId", regnskabModel.AcRegnskabEjdId) };
                var model = Program.DbContext.ExecuteStoredProcedure<SqlResultBesked>(DbName.HentSenesteStatusForRegnskabStoredProcedureName, parameters).FirstOrDefault();
                if (model == null)
                {
                    if (!string.IsNullOrWhiteSpace(regnskabModel.KendeTegn)) //IW benytter også RequestTracker
                    {
                        if (regnskabModel.KendeTegn.Equals("I"))
                        {
                            model = Program.DbContext.HentSenesteStatusRequestTracker(regnskabModel.SelskabNr, regnskabModel.EjendomNr, regnskabModel.BygningId, regnskabModel.EjendomId);
                            // The error text is appended to the remark. For example, "Fejl" and
                            // "Timeout" give "Fejl: Timeout".
                            if (model != null) model.Bemaerkning = model.Bemaerkning + ":" + " " + model.FejlTekst;
                        }
                    }
                }

                return model;
            }
            catch (Exception e)
            {
                // Errors fall through to the null return below, so the caption shows "Status:
                // Ingen".
                Dialogs.ErrorBox(e.Message, "Fejl i HentSenesteStatusForRegnskab");
            }

            return null;
        }

        private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The list view restarts both timers, so a focus change here reloads the tiles and
            // then the chart.
            loadejendommeTimer.Stop();
            loadejendommeTimer.Start();

            loadChartTimer.Stop();
            loadChartTimer.Start();
        }

        private void TileViewLayout_DoubleClick(object sender, EventArgs e)
        {
            // Show doesn't block, so each double-click opens another form for the focused record.
            var form = new RegnskabForm(tileViewLayout.GetFocusedRow() as RegnskabModel);
            form.Show();
        }
    }
}
