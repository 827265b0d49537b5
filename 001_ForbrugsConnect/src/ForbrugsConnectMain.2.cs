/*
 * Binds the main window's property grid, account tiles, consumption chart and ribbon buttons to
 * stored-procedure calls and a background import routine. Focusing a property row whose key has
 * the form "company-property" loads that property's accounts into the tile view, and focusing a
 * tile draws the account's monthly amounts in the chart, one series per year. The
 * reload-previous-month and correction buttons check the focused account against freshly loaded
 * system settings. They then run FensaRex off the UI thread, refresh the tiles and report the
 * newest status row. _systemSettings is reloaded by ValidateRegnskab and read by the "my
 * properties" and status handlers, and each long step is wrapped in ShowWaitForm/CloseWaitForm
 * with a finally that closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;
using ForbrugsConnect.Status;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvToolbox;
using KonvUiToolbox;
using ProgressForm = KonvUiToolbox.ProgressForm;

namespace ForbrugsConnect
{
    /// <summary>
    /// Main form for app
    /// </summary>
    public partial class ForbrugsConnectMain : RibbonForm
    {
        /// <summary>
        /// Reads the focused property key from either a grid view or a layout view, because the
        /// property control can show either layout, and loads that property's accounts into the
        /// tile control.
        /// </summary>
        private void LoadRegnskaberIntoTiles(BaseView baseView)
        {
            try
            {
                var ejendomNr = "";
                var gridView = baseView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView != null)
                    ejendomNr = gridView.GetFocusedRowCellValue(colEjendomStreng) as string;
                else if (baseView is LayoutView layoutView)
                    ejendomNr = layoutView.GetFocusedRowCellValue(colEjendomStreng) as string;

                // A key such as "12-345" gives company 12 and property 345. With no focused row
                // the key is null, both parses fail and the tile data source is left as it was.
                var value = ejendomNr?.Split('-');
                var selskabNrString = value?[0];
                var ejendomNrString = value?[1];

                var selskabNrParsed = int.TryParse(selskabNrString, out var selskabNr);
                var ejendomNrParsed = int.TryParse(ejendomNrString, out var ejendomnummer);
                if (selskabNrParsed && ejendomNrParsed)
                {
                    try
                    {
                        // Besides the key, the procedure gets the user's years-back setting and
                        // the two ribbon check items, which choose whether active and/or closed
                        // accounts are included.
                        var plist = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("@selskabNr", selskabNr),
                            new KeyValuePair<string, object>("@ejendomNr", ejendomnummer),
                            new KeyValuePair<string, object>("@aarTilbage", Program.UserSettings.AarTilbage),
                            new KeyValuePair<string, object>("@aktiveRegnskaber", checkItemAktive.Checked),
                            new KeyValuePair<string, object>("@afsluttetRegnskaber", checkItemAfsluttede.Checked)
                        };

                        // Sorted by account end date, newest first, so the latest account is the
                        // first tile.
                        var regnskab =
                            Program.DbContext.ExecuteStoredProcedure<RegnskabModel>(DbName
                                .RegnskaberFraEjendomStoredProcedureName, plist).OrderByDescending(s => s.RegnskabSlut);

                        tileControlLayout.DataSource = regnskab;
                    }
                    catch (Exception ex)
                    {
                        // Database errors are shown here and the tiles keep their previous data;
                        // the outer catch reports failures from reading and splitting the key.
                        Dialogs.ErrorBox(ex.Message, "Fejl");
                    }
                }
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message, "Fejl");
            }
        }

        private void LoadChartDataFromRegnskabRecord()
        {
            InsertChartData();
        }

        private void RefreshRegnskabTileView(object sender, EventArgs e)
        {
            RefreshRegnskaber(null, null);
        }

        private void RefreshRegnskabBelobChart(object sender, EventArgs e)
        {
            // Sync buttons are re-enabled for the newly focused tile before its chart is rebuilt.
            EnableSyncButtons();
            InsertChartData();
        }

        private void InsertChartData()
        {
            // Series are cleared first, so every early return below leaves an empty chart rather
            // than the previous account's data.
            chartForbrugData.Series.Clear();
            // True only when the radio group holds boolean true; a null value counts as false. The
            // same flag is sent as @hentForbrug and picks the plotted column below.
            var getConsumption = SkiftChartSourceRadioGroup?.EditValue != null && (bool) SkiftChartSourceRadioGroup?.EditValue;
        
            var regnskab = tileViewLayout.GetFocusedRow() as RegnskabModel;
            if (regnskab != null)
            {
                // An account without KendeTegn (its supplier) draws no chart.
                if (string.IsNullOrWhiteSpace(regnskab.KendeTegn))
                    return;
                var seriesViewType = GetSeriesViewType();

                var plist = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("@acRegnskabEjdId", regnskab.AcRegnskabEjdId),
                    new KeyValuePair<string, object>("@hentForbrug", getConsumption),
                    new KeyValuePair<string, object>("@aarTilbage", Program.UserSettings.AarTilbage)
                };

                var regnskabBelober =
                    Program.DbContext.ExecuteStoredProcedure<RegnskabBelob>(DbName.RegnskabBeloberStoredProcedureName,
                        plist)
                            .ToList();
                if (regnskabBelober.Count == 0)
                    return;

                // One series per calendar year of PeriodeFra, labelled with the year, so rows from
                // two years give two overlaid series named by those years. GroupBy keys are
                // distinct, so each label is unique and can be used as the series index.
                var grouping = regnskabBelober.GroupBy(s => s.PeriodeFra.Year);
                foreach (var objectse in grouping)
                {
                    var regnskaber = objectse.ToList();
                    var label = objectse.Key.ToString();
                    // Gaps are filled before sorting so the added months land in calendar order
                    // among the real rows.
                    AssureAllMonthsArePresent(regnskaber);
                    regnskaber = regnskaber.OrderBy(s => s.PeriodeFra).ToList();
                    chartForbrugData.Series.Add(new Series(label, seriesViewType));
                    chartForbrugData.Series[label].DataSource = regnskaber;
                    chartForbrugData.Series[label].ArgumentScaleType = ScaleType.Auto;
                    // Points are placed by their PeriodeMonth member, which lets series from
                    // different years share one month axis.
                    chartForbrugData.Series[label].ArgumentDataMember = "PeriodeMonth";
                    chartForbrugData.Series[label].ValueScaleType = ScaleType.Numerical;

                    // When the flag is true the series plots BelobAfregning with a two-decimal
                    // currency crosshair label; otherwise it plots ForbrugTaeller as a whole
                    // number.
                    if (getConsumption)
                    {
                        chartForbrugData.Series[label].ValueDataMembers.AddRange("BelobAfregning");
                        chartForbrugData.Series[label].CrosshairLabelPattern = "{S}: {V:c2}";
                    }
                    else
                    {
                        chartForbrugData.Series[label].ValueDataMembers.AddRange("ForbrugTaeller");
                        chartForbrugData.Series[label].CrosshairLabelPattern = "{S}: {V:n0}";
                    }
                }
            }
            else
                chartForbrugData.Series.Clear();
        }

        /// <summary>
        /// Pads a list so that each of the twelve months has at least one row, adding a row with
        /// BelobAfregning 0 on the 1st of every missing month. Callers pass one year's group, which
        /// is never empty, so First() has a row to return.
        /// </summary>
        private  void AssureAllMonthsArePresent(List<RegnskabBelob> regnskabBelober)
        {
            var earliestDate = regnskabBelober.OrderBy(s => s.PeriodeFra).First().PeriodeFra;
            // Side effect: the form's RegnskabStart becomes 1 January of the earliest row's year,
            // and the padded rows take that year.
            RegnskabStart = new DateTime(earliestDate.Year, 1, 1);
            var months = new[] { "januar", "februar", "marts", "april", "maj", "juni", "juli", "august", "september", "oktober", "november", "december" };
            foreach (var month in months)
            {
                // The month's position in the array plus one gives its number, so "januar" is 1
                // and "december" is 12. A group holding only March and April rows gets ten added
                // rows.
                var monthIndex = months.IndexOf(c => c == month) + 1;
                var item = regnskabBelober.FirstOrDefault(c => c.PeriodeFra.Month == monthIndex);
                if (item == null)
                    regnskabBelober.Add(new RegnskabBelob()
                    { BelobAfregning = 0, PeriodeFra = new DateTime(RegnskabStart.Year, monthIndex, 1) });
            }
        }

        private DevExpress.XtraCharts.ViewType GetSeriesViewType()
        {
            // The user setting maps "Søjle" to bars and "Linje" to lines; any other value,
            // including an unset one, falls back to bars.
            switch ((string)Program.UserSettings.GrafType)
            {
                case "Søjle":
                    return ViewType.Bar;
                case "Linje":
                    return ViewType.Line;
                default:
                    return ViewType.Bar;
            }
        }

        private void BtnSystemIndstillinger_ItemClick(object sender, ItemClickEventArgs e)
        {
            var systemSettingsForm = new SystemSettingsForm(Program.DbId);
            systemSettingsForm.ShowDialog();
        }

        private void BtnBrugerIndstillinger_ItemClick(object sender, ItemClickEventArgs e)
        {
            var settingsForm = UserSettingsForm.GetDatabaseSettingsForm();
            settingsForm.ShowDialog();
        }

        private void BtnRedigereRegnskab_ItemClick(object sender, ItemClickEventArgs e)
        {
            var regnskab = tileViewLayout.GetFocusedRow() as RegnskabModel;
            if (regnskab != null)
            {
                // Only accounts with a positive RegnskabTypeKodeTagNum can be edited; others get
                // the warning that an FC account type is required.
                if (regnskab.RegnskabTypeKodeTagNum > 0)
                {
                    var editForm = new EditRegnskabForm(regnskab)
                    {
                        Text =
                            $"Aktiver regnskab på {regnskab.SelskabNr}-{regnskab.EjendomNr}"
                    };
                    editForm.ShowDialog();
                }
                else
                {
                    Dialogs.WarningBox("Regnskab skal have FC regnskabtype", "Advarsel");
                }
               
            }
            else
                Dialogs.WarningBox("Regnskab blev ikke fundet", "Advarsel");    
        }

        private void BtnVisLeverandoer_ItemClick(object sender, ItemClickEventArgs e)
        {
            var leverandoerForm = LeverandoerForm.GetSupplierForm();
            leverandoerForm.ShowDialog();
        }

        /// <summary>
        /// Re-imports last month's consumption for the focused account. Order: settings and
        /// supplier check, account-period check, check of the latest collection date, user
        /// confirmation, background import, refresh, and finally the status message.
        /// </summary>
        private async void BtnGenIndlaesForrigeMaaned_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var isFensaRexExecuteSucces = false;
                var regnskab = tileViewLayout.GetFocusedRow() as RegnskabModel;
                if (regnskab != null)
                {
                    // Reloads _systemSettings and shows its own warning on failure.
                    if (!ValidateRegnskab(regnskab)) return;

                    // This validator returns true when the month is blocked, the opposite of
                    // ValidateRegnskab, so true means stop. It also produces the from/to strings
                    // used below.
                    if (ValidateGenindlaesForrigeMaaned(regnskab, out var fraDato, out var tilDato)) return;

                    var firstDayNextMonth = HentForsteDagINaesteMaaned();

                    ShowWaitForm("Henter seneste opkrævningsdato");
                    var opkreavet = Program.DbContext.HentSenesteOpkreavningForEjendom(regnskab.SelskabNr, regnskab.EjendomNr, regnskab.OpkraevningsType);
                    CloseWaitForm();
                    // If a collection already exists on or after the first day of next month, the
                    // previous month can no longer be re-imported and must go through the
                    // correction run instead. Today in month M, for instance, fetches month M-1,
                    // and the cutoff is the first day of M+1.
                    if (opkreavet.HasValue && opkreavet.Value >= firstDayNextMonth)
                    {
                        Dialogs.ErrorBox(
                            $"Indlæsning af forbrugsdata for {GetDate(fraDato)} - {GetDate(tilDato)} er ikke muligt," +
                            $"{Environment.NewLine}da der allerede er opkrævet for {firstDayNextMonth:MMMM}. Indlæs som korrektion i stedet.",
                            "Genindlæs forrige måned");
                    }
                    else
                    {
                        var dialogResult =
                            XtraMessageBox.Show(
                                "Er du sikker på at du vil indlæse forbrugsdata for perioden " + GetDate(fraDato) +
                                " - " + GetDate(tilDato) + " ?",
                                $"Hent data for {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo);

                        // Any answer other than No goes ahead.
                        if (dialogResult != DialogResult.No)
                        {
                            ShowWaitForm($"Forbrugsdata for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} indlæses");

                            // The import runs on a thread-pool thread so the wait form stays
                            // responsive; the result is captured in the local flag and read after
                            // the await returns on the UI thread. No due date is passed, and the
                            // last flag is false, unlike the correction run.
                            await System.Threading.Tasks.Task.Run(() => 
                            {
                                isFensaRexExecuteSucces = FensaRex
                                    .ExecuteFensaRex(regnskab, fraDato, tilDato, null, false, false);
                            });

                            CloseWaitForm();

                            // The tiles are refreshed even when the import reports failure.
                            RefreshRegnskaber(sender, e);

                            if (isFensaRexExecuteSucces)
                            {
                                // The status message is shown only after a successful run. Niveau
                                // 0, 1 and 2 become the captions Information, Advarsel and Fejl;
                                // any other level leaves the caption empty. A null result, which
                                // includes a failed lookup, is reported as no consumption data
                                // read.
                                var besked = HentStatusForForFensaRexKorsel(regnskab);
                                if (besked != null)
                                {
                                    var statusNiveau = string.Empty;
                                    if (besked.Niveau == 0)
                                        statusNiveau = "Information";
                                    if (besked.Niveau == 1)
                                        statusNiveau = "Advarsel";
                                    if (besked.Niveau == 2)
                                        statusNiveau = "Fejl";
                                    Dialogs.InformationBox(besked.Bemaerkning, statusNiveau);
                                }
                                else
                                {
                                    Dialogs.WarningBox("Ingen forbrugsdata aflæst", "Information");
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closes the wait form on every exit, including the early returns and exceptions.
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Reloads system settings on each call, so other handlers reading _systemSettings see the
        /// latest values. Checks, in order: that the settings and their account-type list exist,
        /// that the account's type is configured, that the type has a non-zero consumption note
        /// type, and that the account has a supplier. The first failing check shows a warning and
        /// returns false.
        /// </summary>
        private bool ValidateRegnskab(RegnskabModel regnskab)
        {
            _systemSettings = _settingsLoader.Load();
            if (_systemSettings != null && _systemSettings.RegnskabTyper != null)
            {
                if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskab.RegnskabTypeKodeId))
                {
                    Dialogs.WarningBox(
                        "Systemindstillinger til " + regnskab.RegnskabTypeKodeTekst + " mangler", "Fejl");
                    return false;
                }

                // This repeats the lookup with the extra note-type condition, so that a configured
                // type without a consumption note type gets its own message.
                if (!_systemSettings.RegnskabTyper.Exists(s =>
                    s.RegnskabTypeId == regnskab.RegnskabTypeKodeId && s.NoteTypeForbrugId != 0))
                {
                    Dialogs.WarningBox("Systemindstillinger til " + regnskab.RegnskabTypeKodeTekst +
                                                       " mangler at sætte noteType til forbrug", "Fejl");
                    return false;
                }
            }
            else
            {
                Dialogs.WarningBox("Systemindstillinger skal udfyldes", "Fejl");
                return false;
            }

            if (string.IsNullOrWhiteSpace(regnskab.KendeTegn))
            {
                Dialogs.WarningBox("Regnskab leverandør mangler, rediger regnskab og sæt leverandør",
                    "Fejl");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the 1st of the month after today; in December AddMonths rolls over to January of
        /// the next year.
        /// </summary>
        private static DateTime HentForsteDagINaesteMaaned()
        {
            var senesteAfregning = DateTime.Today;
            var førsteIMåned = new DateTime(senesteAfregning.Year, senesteAfregning.Month, 1);
            var firstDayNextMonth = førsteIMåned.AddMonths(1);
            return firstDayNextMonth;
        }

        /// <summary>
        /// Builds the range of the previous calendar month: its first day and the day before the
        /// current month's first day, which is its last day. Returns true, after a warning, when
        /// that range starts before RegnskabStart or ends after RegnskabSlut.
        /// </summary>
        private static bool ValidateGenindlaesForrigeMaaned(RegnskabModel regnskab, out string fraDato, out string tilDato)
        {
            var senesteAfregning = DateTime.Today;
            var førsteIMåned = new DateTime(senesteAfregning.Year, senesteAfregning.Month, 1);
            var forrigeMåned = førsteIMåned.AddMonths(-1);
            var sidsteIMåned = førsteIMåned.AddDays(-1);
            // Round-trip format of an unspecified-kind date with "Z" appended, e.g.
            // "2024-02-01T00:00:00.0000000Z".
            fraDato = forrigeMåned.ToString("o") + "Z";
            tilDato = sidsteIMåned.ToString("o") + "Z";

            if (forrigeMåned < regnskab.RegnskabStart ||
                forrigeMåned > regnskab.RegnskabSlut || sidsteIMåned > regnskab.RegnskabSlut)
            {
                Dialogs.WarningBox(
                    $"Seneste måned kan ikke hentes, da den ikke er indenfor perioden {regnskab.RegnskabStart:d} - {regnskab.RegnskabSlut:d}",
                    "Fejl");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the first row of the account's latest-status procedure. Errors are shown and yield
        /// null, which callers treat as no data read.
        /// </summary>
        private SqlResultBesked HentStatusForForFensaRexKorsel(RegnskabModel regnskab)
        {
            SqlResultBesked senesteForbrugsaflaesningForRegnskab = null;
            try
            {
                var plist = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("@ACRegnskabEjdId", regnskab.AcRegnskabEjdId)
                };

                senesteForbrugsaflaesningForRegnskab = Program.DbContext
                    .ExecuteStoredProcedure<SqlResultBesked>(DbName
                        .HentSenesteStatusForRegnskabStoredProcedureName, plist).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message, "Fejl");
            }

            return senesteForbrugsaflaesningForRegnskab;
        }

        /// <summary>
        /// Turns the round-trip strings built above into dd-MM-yyyy by converting the part before
        /// "T" with the current culture. A string without "T" shows today's date instead.
        /// </summary>
        private string GetDate(string dato)
        {
            var lastDateOfConsumptionReading = DateTime.Today;

            var suffixIndexOf = dato.IndexOf("T", StringComparison.Ordinal);
            if (suffixIndexOf >= 0)
                lastDateOfConsumptionReading = Convert.ToDateTime(dato.Substring(0, suffixIndexOf));

            return $"{lastDateOfConsumptionReading:dd-MM-yyyy}";
        }

        private void BtnHentAlleEjendomme()
        {
            try
            {
                try
                {
                    ShowWaitForm("Indlæser alle ejendomme");
                    // Loads every property into the property grid and then refreshes the account
                    // tiles for the focused row.
                    var eById = Program.DbContext
                   .ExecuteStoredProcedure<EjendomModel>(DbName.EjendommeStoredProcedureName);
                    ejendomGridControl.DataSource = eById;
                    RefreshRegnskaber(null, null);
                    CloseWaitForm();
                }
                catch (Exception ex)
                {
                    // Errors are shown in a box; the outer finally closes the wait form whether or
                    // not the load succeeded.
                    Dialogs.ErrorBox(ex.Message, "Fejl");
                }
            }
            finally
            {
                CloseWaitForm();
            }
        }

        private void BtnMineEjendomme()
        {
            try
            {
                try
                {
                    ShowWaitForm("Indlæser mine ejendomme");

                    var username = Environment.UserName;
                    // Keeps only the text after the last '/' or '\', so a domain-qualified name
                    // such as "a\b" is sent as "b".
                    username = username.Split('/', '\\').Last();
                    var plist = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("@Bruger", username),
                        new KeyValuePair<string, object>("@Funktion", _systemSettings.Funktion)
                    };

                    var eById = Program.DbContext.ExecuteStoredProcedure<EjendomModel>(DbName
                        .MineEjendommeStoredProcedureName, plist);

                    ejendomGridControl.DataSource = eById;
                    RefreshRegnskaber(null, null);
                }
                catch (Exception ex)
                {
                    CloseWaitForm();
                    Dialogs.ErrorBox(ex.Message, "Fejl");
                }
            }
            finally
            {
                CloseWaitForm();
            }
        }

        private void TxtPeriodeTil_EditValueChanged_1(object sender, EventArgs e)
        {
            // Auto set til date to end of month; a cleared field stays empty
            if (txtPeriodeTil.EditValue == null) return;
            // Snaps the to-date to the last day of the entered month by taking the first of the
            // next month minus one day, so any day in a leap-year February becomes the 29th. Text
            // that does not parse leaves DateTime.MinValue and gives 31 January of year 1.
            DateTime.TryParse(txtPeriodeTil.EditValue.ToString(), out var fraDate);
            var førsteIMåned = new DateTime(fraDate.Year, fraDate.Month, 1);
            var firstDayNextMonth = førsteIMåned.AddMonths(1);
            var lastDayThisMonth = firstDayNextMonth.AddDays(-1);
            txtPeriodeTil.EditValue = lastDayThisMonth;

            DateTime.TryParse(txtPeriodeTil.EditValue.ToString(), out var tilDate);
            // An empty or unparseable from-date also becomes DateTime.MinValue, so no warning is
            // shown in that case.
            DateTime.TryParse(txtPeriodeFra.EditValue?.ToString(), out var fraDato);
            if (tilDate < fraDato)
                Dialogs.WarningBox("Til dato skal være større end fra dato", "Advarsel");
        }

        private void EjendomGridControl_Click(object sender, EventArgs e)
        {
            RefreshRegnskaber(sender, null);
        }

        private void ViewLayoutCarousel_Click(object sender, EventArgs e)
        {
            RefreshRegnskaber(sender, null);
        }

        private void BtnStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Parses the focused property key the same way as LoadRegnskaberIntoTiles; if either
            // part fails to parse, no form opens.
            var view = ejendomGridControl.MainView;
            var ejendom = "";
            var gridView = view as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView != null)
                ejendom = gridView.GetFocusedRowCellValue(colEjendomStreng) as string;
            else if (view is LayoutView layoutView)
                ejendom = layoutView.GetFocusedRowCellValue(colEjendomStreng) as string;

            var value = ejendom?.Split('-');
            var selskabNrString = value?[0];
            var ejendomNrString = value?[1];

            var selskabNrParsed = int.TryParse(selskabNrString, out var selskabNr);
            var ejendomNrParsed = int.TryParse(ejendomNrString, out var ejendomNr);

            if (selskabNrParsed && ejendomNrParsed)
            {
                // Opens a non-modal status form owned by this window, passing the focused account
                // or null when no tile is focused.
                var regnskab = tileViewLayout.GetFocusedRow() as RegnskabModel;
                if (regnskab != null)
                {
                    var viewer = new StatusForm(regnskab, selskabNr, ejendomNr, _systemSettings);
                    viewer.Show(this);
                }
                else
                {
                    var viewer = new StatusForm(null, selskabNr, ejendomNr, _systemSettings);
                    viewer.Show(this);
                }
            }
        }

        /// <summary>
        /// Ved ændring af visninğ skal grafer også ændres
        /// </summary>
        private void SkiftChartSourceRadioGroup_EditValueChanged(object sender, EventArgs e)
        {
            // The chart's own data source is cleared because InsertChartData binds each series
            // separately.
            chartForbrugData.DataSource = null;
            InsertChartData();
        }

        private void TileViewLayout_ItemCustomize(object sender, TileViewItemCustomizeEventArgs e)
        {
            
            // Sets the first tile element's image from the account's latest status: Niveau 0
            // success, 1 warning, 2 error; a missing status or any other level removes the image.
            // This runs for each tile being customized.
            if (tileViewLayout.GetRow(e.RowHandle) is RegnskabModel regnskab)
            {
                var senesteForbrugsaflaesning = HentSenesteStatusForRegnskab(regnskab);
                switch (senesteForbrugsaflaesning?.Niveau)
                {
                    case 0:
                        e.Item.Elements[0].Image = Properties.Resources.Succes;
                        break;
                    case 1:
                        e.Item.Elements[0].Image = Properties.Resources.Warning;
                        break;
                    case 2:
                        e.Item.Elements[0].Image = Properties.Resources.Error;
                        break;
                    default:
                        e.Item.Elements[0].Image = null;
                        break;
                }
            }
        }

        private void BtnAfslutRegnskab_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (tileViewLayout.GetFocusedRow() is RegnskabModel regnskab)
                {
                    // The account is closed only after the user confirms with OK.
                    if (XtraMessageBox.Show(
                            "Er du sikker på at du vil afslutte " + regnskab.Navn,
                            "Afslut regnskab", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        var plist = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("@ACRegnskabEjdId", regnskab.AcRegnskabEjdId)
                        };

                        var fejl = Program.DbContext.ExecuteStoredProcedure<SqlResultBesked>(DbName
                            .AfslutAcRegnskabEjdStoredProcedureName, plist).FirstOrDefault();

                        // A missing result row or a blank FejlTekst counts as success; otherwise
                        // the procedure's error text is shown. The tiles are refreshed in both
                        // cases.
                        Dialogs.InformationBox(
                            string.IsNullOrWhiteSpace(fejl?.FejlTekst)
                                ? "Regnskab succesfuldt afsluttet"
                                : "Regnskab blev ikke afsluttet. Fejl: " + fejl.FejlTekst,
                            "Afslut regnskab");
                        RefreshRegnskaber(sender, e);
                    }

                }
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message, "Fejl");
            }
        }

        /// <summary>
        /// Runs a correction import over the focused account's whole period with a user-chosen due
        /// date. Unlike the previous-month reload, it has no collection-date check.
        /// </summary>
        private async void BtnKorrigerAar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var isFensaRexExecuteSucces = false;
                var regnskab = tileViewLayout.GetFocusedRow() as RegnskabModel;
                if (regnskab != null)
                {
                    if (!ValidateRegnskab(regnskab)) return;

                    var fraDato = regnskab.RegnskabStart.ToString("o") + "Z";
                    var tilDato = regnskab.RegnskabSlut.ToString("o") + "Z";

                    // The latest collection date is offered as the proposed due date; a null from
                    // the input box (for instance on cancel) aborts without asking.
                    var foreslaaetOpkraevningDato = HentSenesteOpkraevningForEjendom(regnskab);
                    var forfaldsDato = VisForfaldsDatoInputBox(foreslaaetOpkraevningDato);
                    if (forfaldsDato != null)
                        if (XtraMessageBox.Show(
                                $"Er du sikker på at du vil køre korrektionskørsel for perioden {GetDate(fraDato)} - {GetDate(tilDato)} med forfaldsdato {forfaldsDato:dd-MM-yyyy}?",
                                $"Korrektionskørsel for {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo) != DialogResult.No)
                        {
                            ShowWaitForm($"Forbrugsdata for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} indlæses");

                            // Same background pattern as the previous-month reload, but with the
                            // due date and the last flag set to true for a correction run.
                            await System.Threading.Tasks.Task.Run(() =>
                            {
                                isFensaRexExecuteSucces = FensaRex
                                    .ExecuteFensaRex(regnskab, fraDato, tilDato, forfaldsDato, false, true);
                            });

                            // The wait form is closed before the result boxes below.
                            CloseWaitForm();
                            RefreshRegnskaber(sender, e);

                            // Uses the same status reporting as the previous-month reload.
                            if (isFensaRexExecuteSucces)
                            {
                                var besked = HentStatusForForFensaRexKorsel(regnskab);
                                if (besked != null)
                                {
                                    var statusNiveau = string.Empty;
                                    if (besked.Niveau == 0)
                                        statusNiveau = "Information";
                                    if (besked.Niveau == 1)
                                        statusNiveau = "Advarsel";
                                    if (besked.Niveau == 2)
                                        statusNiveau = "Fejl";
                                    Dialogs.InformationBox(besked.Bemaerkning, statusNiveau);
                                }
                                else
                                {
                                    Dialogs.WarningBox("Ingen forbrugsdata aflæst", "Information");
                                }
                            }
                        }

                   
                }
            }
            finally
            {
                // Guarantees the wait form is closed on early returns and exceptions.
                CloseWaitForm();
            }
        }
    }
}
