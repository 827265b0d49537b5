/*
 * Lets the user edit and store system settings for one database: a function, an image note type, a
 * distribution type, a statement message, and note types per accounting type in a grid. The
 * constructor creates an empty in-memory settings object and fills every lookup editor from code
 * tables; the Load event then reads the saved settings and pushes them into the editors. Each
 * editor's change handler copies the chosen code id back into `_systemSettings`, which is the
 * object that gets saved. The grid is bound straight to `_systemSettings.RegnskabTyper`, so grid
 * rows and saved entries are the same objects. Saving validates, fills default note types, drops
 * rows without a consumption note type, writes through the loader and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ForbrugsConnectDAL;
using ForbrugsConnectDAL.Model;
using KonvToolbox;
using KonvUiToolbox;
using KonvBririZaToolbox.Kode;

namespace ForbrugsConnect
{
    public partial class SystemSettingsForm : XtraForm
    {
        /// <summary>
        /// The in-memory settings that the Save button persists. Controls do not write to it
        /// directly; their EditValueChanged handlers copy values into it, and its RegnskabTyper
        /// list doubles as the grid's data source.
        /// </summary>
        private readonly SystemSettings _systemSettings;
        /// <summary>
        /// Reads and writes the settings for the database id passed to the constructor.
        /// </summary>
        private readonly SystemSettingsLoader _systemSettingsLoader;

        /// <summary>
        /// `dbId` selects which database's settings the loader reads and writes.
        /// </summary>
        public SystemSettingsForm(string dbId)
        {
            InitializeComponent();
            // RegnskabTyper starts as an empty list so LoadRegnskabTypeSettings can append to it
            // and the grid has a list to bind to.
            _systemSettings = new SystemSettings {RegnskabTyper = new List<RegnskabTyper>()};
            _systemSettingsLoader = new SystemSettingsLoader(dbId, Program.ApplicationName);
            // The lookups must get their data sources before the Load event runs LoadSettings,
            // because the change handlers call GetSelectedDataRow, which can only find a Kode for
            // a value once a data source is set.
            CreateLookUp();
        }

        /// <summary>
        /// Runs once from the Load event. It fills the top editors and builds the grid rows from
        /// the same loaded settings, then sizes the grid columns to their content.
        /// </summary>
        private void LoadSettings()
        {
            var settings = _systemSettingsLoader.Load();
            LoadSettings(settings);
            LoadRegnskabTypeSettings(settings);
            gridViewRegnskabTyper.BestFitColumns();
        }

        /// <summary>
        /// Each assignment to EditValue or Text raises that control's EditValueChanged handler,
        /// which copies the value into `_systemSettings`. A zero id is treated as "not set", so the
        /// editor keeps its designer value and `_systemSettings` keeps zero for that field until
        /// the user picks an entry.
        /// </summary>
        private void LoadSettings(SystemSettings settings)
        {
            if (settings.Funktion != 0)
                searchLookUpFunktion.EditValue = settings.Funktion;
            if (settings.NoteTypeBilled != 0)
                searchLookUpNoteTypeBilleder.EditValue = settings.NoteTypeBilled;
            if (settings.Fordelingstype != 0)
                searchLookUpFordelingsType.EditValue = settings.Fordelingstype;
            // A null or empty saved message is replaced by the default text below.
            if (!string.IsNullOrEmpty(settings.OpgoerelsesMeddelelse))
                txtMeddelelse.Text = settings.OpgoerelsesMeddelelse;
            else
            {
                // The default text is stored on the loaded settings object, not on
                // `_systemSettings`. It reaches `_systemSettings` only through
                // TxtMeddelelse_EditValueChanged, which fires when the text is assigned on the
                // next line. Each Environment.NewLine followed by "\r\n" yields a blank line
                // between sentences, and the braced tokens are kept literally in the text.
                settings.OpgoerelsesMeddelelse = "Tilbagebetaling fratrækkes den førstkommende huslejeopkrævning." + Environment.NewLine + "\r\nEfterbetaling opkræves på den næstkommende huslejeopkrævning." + Environment.NewLine + " \r\nEfterbetalinger over {FG.EfterBetalingsBelob} kr. fordeles over {FG.EfterBetalingsAntal} måneder.";
                txtMeddelelse.Text = settings.OpgoerelsesMeddelelse;
            }
        }

        /// <summary>
        /// Builds one grid row per accounting-type code, in code-text order. Saved entries are
        /// matched to codes by RegnskabTypeId. A saved entry whose id has no code is dropped, and a
        /// code with no saved entry gets an empty row.
        /// </summary>
        private void LoadRegnskabTypeSettings(SystemSettings settings)
        {
            // Detaches the grid while `_systemSettings.RegnskabTyper` is being filled, and the
            // list is reattached at the end.
            gridControlRegnskabTyper.DataSource = null;
            var regnskabTyper = Program.Kode.GetKoderByKodeTabel("REGNSKABTYPE")
                .OrderBy(s => s.KodeTekst).ToList();
            // This extra entry is added after sorting, so it always comes last. Its id cannot
            // collide with a code id unless the code table holds the same value.
            regnskabTyper.Add(new Kode
            {
                KodeId = -42,
                KodeTekst = "FC Samlet afregning"
            });

            // Rows are appended to `_systemSettings.RegnskabTyper` without clearing it first, so
            // this method relies on running only once per form instance.
            foreach (var kode in regnskabTyper)
            {
                // Every saved entry with this id is copied. If two saved entries share an id, both
                // become grid rows.
                if (settings.RegnskabTyper != null &&
                    settings.RegnskabTyper.Exists(s => s.RegnskabTypeId == kode.KodeId))
                    foreach (var regnskabType in settings.RegnskabTyper.Where(s => s.RegnskabTypeId == kode.KodeId))
                    {
                        // The row text comes from the saved entry, not from the current code
                        // table. A renamed code therefore shows its old text until the row is
                        // saved again.
                        var regnskabTypeToAdd = new RegnskabTyper
                        {
                            RegnskabTypeId = regnskabType.RegnskabTypeId,
                            RegnskabTypeTekst = regnskabType.RegnskabTypeTekst,
                            NoteTypeForbrugId = regnskabType.NoteTypeForbrugId,
                            NoteTypeForbrugTekst = regnskabType.NoteTypeForbrugTekst,
                            NoteTypeForbrugKorrektionId = regnskabType.NoteTypeForbrugKorrektionId,
                            NoteTypeForbrugKorrektionTekst = regnskabType.NoteTypeForbrugKorrektionTekst,
                            NoteTypeAarsafregningId = regnskabType.NoteTypeAarsafregningId,
                            NoteTypeAarsafregningTekst = regnskabType.NoteTypeAarsafregningTekst,
                            NoteTypeAarsafregningKorrektionId =
                                regnskabType.NoteTypeAarsafregningKorrektionId,
                            NoteTypeAarsafregningKorrektionTekst = regnskabType.NoteTypeAarsafregningKorrektionTekst,
                            NoteTypeStraksAfregningId = regnskabType.NoteTypeStraksAfregningId,
                            NoteTypeStraksAfregningTekst = regnskabType.NoteTypeStraksAfregningTekst,
                        };
                        _systemSettings.RegnskabTyper.Add(regnskabTypeToAdd);
                    }
                else
                {
                    // This is a blank row with all note-type ids at zero. The Save button drops it
                    // unless a consumption note type is chosen for it.
                    _systemSettings.RegnskabTyper.Add(new RegnskabTyper
                        {RegnskabTypeId = kode.KodeId, RegnskabTypeTekst = kode.KodeTekst});
                }
            }

            // Binding to the settings list means in-place edits change the same objects that the
            // handlers and the Save button use.
            gridControlRegnskabTyper.DataSource = _systemSettings.RegnskabTyper;
            gridViewRegnskabTyper.RefreshData();
        }

        /// <summary>
        /// Fetches each code table once, sorted by text. The note-type list feeds the five grid
        /// editors and the image note-type editor.
        /// </summary>
        private void CreateLookUp()
        {
            var notetyperList = Program.Kode.GetKoderByKodeTabel("NOTETYPE").OrderBy(s => s.KodeTekst).ToList();
            var funktionList = Program.Kode.GetKoderByKodeTabel("FUNKTION").OrderBy(s => s.KodeTekst).ToList();
            var fordelingsTypeList = Program.Kode.GetKoderByKodeTabel("FORDELINGSTYPE").OrderBy(s => s.KodeTekst).ToList();

            // The consumption, image, function and distribution editors get their own `.ToList()`
            // copies. The correction, annual and immediate settlement editors share the same
            // `notetyperList` instance.
            CreateLookUpForbrug(notetyperList);
            CreateLookUpForbrugKorrektion(notetyperList);
            CreateLookUpAfregning(notetyperList);
            CreateLookUpAfregningKorrektion(notetyperList);
            CreateLookUpAdresseFunktion(funktionList);
            CreateLookUpNoteTypeBilleder(notetyperList);
            CreateLookUpNoteTypeFordelingsType(fordelingsTypeList);
            CreateLookUpStraksAfregning(notetyperList);
        }

        /// <summary>
        /// Each CreateLookUp method below follows the same pattern. ValueMember is KodeId, so the
        /// editor's value is a code id that fits the integer NoteType…Id fields. DisplayMember
        /// shows the code text, and the popup is rebuilt to show only an Id column and a Navn
        /// column.
        /// </summary>
        private void CreateLookUpAfregningKorrektion(List<Kode> notetyperList)
        {
            repoSearchLookUpAarsafregningKorrektion.DataSource = notetyperList;
            repoSearchLookUpAarsafregningKorrektion.ValueMember = "KodeId";
            repoSearchLookUpAarsafregningKorrektion.DisplayMember = "KodeTekst";
            repoSearchLookUpAarsafregningKorrektion.View.Columns.Clear();
            var kodeIdcolumn = repoSearchLookUpAarsafregningKorrektion.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = repoSearchLookUpAarsafregningKorrektion.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            // BestFitResizePopup widens the popup to fit its content, so the 10 and 100 widths
            // above act only as starting values.
            repoSearchLookUpAarsafregningKorrektion.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpAfregning(List<Kode> notetyperList)
        {
            repoSearchLookUpAarsafregning.DataSource = notetyperList;
            repoSearchLookUpAarsafregning.ValueMember = "KodeId";
            repoSearchLookUpAarsafregning.DisplayMember = "KodeTekst";
            repoSearchLookUpAarsafregning.View.Columns.Clear();
            var kodeIdcolumn = repoSearchLookUpAarsafregning.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = repoSearchLookUpAarsafregning.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            repoSearchLookUpAarsafregning.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpForbrugKorrektion(List<Kode> notetyperList)
        {
            repoSearchLookUpForbrugKorrektion.DataSource = notetyperList;
            repoSearchLookUpForbrugKorrektion.ValueMember = "KodeId";
            repoSearchLookUpForbrugKorrektion.DisplayMember = "KodeTekst";
            repoSearchLookUpForbrugKorrektion.View.Columns.Clear();
            var kodeIdcolumn = repoSearchLookUpForbrugKorrektion.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = repoSearchLookUpForbrugKorrektion.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            repoSearchLookUpForbrugKorrektion.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpStraksAfregning(List<Kode> notetyperList)
        {
            repoSearchLookUpStraksAfregning.DataSource = notetyperList;
            repoSearchLookUpStraksAfregning.ValueMember = "KodeId";
            repoSearchLookUpStraksAfregning.DisplayMember = "KodeTekst";
            repoSearchLookUpStraksAfregning.View.Columns.Clear();
            var kodeIdcolumn = repoSearchLookUpStraksAfregning.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = repoSearchLookUpStraksAfregning.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            repoSearchLookUpStraksAfregning.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpForbrug(List<Kode> notetyperList)
        {
            repoSearchLookUpForbrug.DataSource = notetyperList.ToList();
            repoSearchLookUpForbrug.ValueMember = "KodeId";
            repoSearchLookUpForbrug.DisplayMember = "KodeTekst";
            repoSearchLookUpForbrug.View.Columns.Clear();
            var kodeIdcolumn = repoSearchLookUpForbrug.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = repoSearchLookUpForbrug.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            repoSearchLookUpForbrug.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        /// <summary>
        /// Feeds the Funktion editor. ValidateRegnskabTyper will not save unless a value from this
        /// list is selected.
        /// </summary>
        private void CreateLookUpAdresseFunktion(List<Kode> funktionList)
        {
            searchLookUpFunktion.Properties.DataSource = funktionList.ToList();
            searchLookUpFunktion.Properties.ValueMember = "KodeId";
            searchLookUpFunktion.Properties.DisplayMember = "KodeTekst";
            searchLookUpFunktion.Properties.View.Columns.Clear();
            var kodeIdcolumn = searchLookUpFunktion.Properties.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = searchLookUpFunktion.Properties.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            searchLookUpFunktion.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpNoteTypeBilleder(List<Kode> notetyperList)
        {
            searchLookUpNoteTypeBilleder.Properties.DataSource = notetyperList.ToList();
            searchLookUpNoteTypeBilleder.Properties.ValueMember = "KodeId";
            searchLookUpNoteTypeBilleder.Properties.DisplayMember = "KodeTekst";
            searchLookUpNoteTypeBilleder.Properties.View.Columns.Clear();
            var kodeIdcolumn = searchLookUpNoteTypeBilleder.Properties.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = searchLookUpNoteTypeBilleder.Properties.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            searchLookUpNoteTypeBilleder.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        private void CreateLookUpNoteTypeFordelingsType(List<Kode> fordelingsTypeList)
        {
            searchLookUpFordelingsType.Properties.DataSource = fordelingsTypeList.ToList();
            searchLookUpFordelingsType.Properties.ValueMember = "KodeId";
            searchLookUpFordelingsType.Properties.DisplayMember = "KodeTekst";
            searchLookUpFordelingsType.Properties.View.Columns.Clear();
            var kodeIdcolumn = searchLookUpFordelingsType.Properties.View.Columns.AddField("KodeId");
            kodeIdcolumn.Visible = true;
            kodeIdcolumn.Caption = "Id";
            kodeIdcolumn.Width = 10;
            var kodeTeksttColumn = searchLookUpFordelingsType.Properties.View.Columns.AddField("KodeTekst");
            kodeTeksttColumn.Visible = true;
            kodeTeksttColumn.Caption = "Navn";
            kodeTeksttColumn.Width = 100;
            searchLookUpFordelingsType.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
        }

        /// <summary>
        /// Validation may change rows, so it must run before RemoveAll. Rows with no consumption
        /// note type are removed from the list bound to the grid and are not saved. They would come
        /// back as blank rows the next time the form is opened.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            if (!ValidateRegnskabTyper())
                return;
            _systemSettings.RegnskabTyper.RemoveAll(s => s.NoteTypeForbrugId == 0);

            _systemSettingsLoader.Save(_systemSettings);
            // `message` starts as null, and `+=` treats null as an empty string, so each saved row
            // adds one "<text> gemt" line.
            string message = null;
            foreach (var regnskabType in _systemSettings.RegnskabTyper)
                message += regnskabType.RegnskabTypeTekst + " gemt " + Environment.NewLine;
            // This branch only runs when the filtered list is empty. The generic success text is
            // then shown on its own.
            if (string.IsNullOrWhiteSpace(message))
            {
                message = "Indstillinger gemt succesfuldt";
                Dialogs.InformationBox(message, "Succes");
            }
            else
            {
                Dialogs.InformationBox(message, "Indstillinger gemt succesfuldt");
            }

            // The form closes after every successful save. A failed validation returns early and
            // keeps the form open.
            Close();
        }

        /// <summary>
        /// Returns false after showing a warning when no function is chosen or no row has a
        /// consumption note type. Otherwise it fills defaults in place and returns true.
        /// </summary>
        private bool ValidateRegnskabTyper()
        {
            bool test;
            if (_systemSettings.Funktion == 0)
            {
                Dialogs.WarningBox("Du skal vælge en funktion", "");
                test = false;
            }
            else if (_systemSettings.RegnskabTyper.Any(s => s.NoteTypeForbrugId != 0))
            {
                // Any other note-type id that is still zero takes the consumption id. For example,
                // Forbrug 17, Aarsafregning 0 and Straks 5 become Forbrug 17, Aarsafregning 17 and
                // Straks 5. Only the Id fields are filled; the matching Tekst fields stay as they
                // were.
                foreach (var regnskabType in _systemSettings.RegnskabTyper.Where(s => s.NoteTypeForbrugId != 0)
                    .ToList())
                {
                    if (regnskabType.NoteTypeForbrugKorrektionId == 0)
                        regnskabType.NoteTypeForbrugKorrektionId = regnskabType.NoteTypeForbrugId;
                    if (regnskabType.NoteTypeAarsafregningId == 0)
                        regnskabType.NoteTypeAarsafregningId = regnskabType.NoteTypeForbrugId;
                    if (regnskabType.NoteTypeAarsafregningKorrektionId == 0)
                        regnskabType.NoteTypeAarsafregningKorrektionId = regnskabType.NoteTypeForbrugId;
                    if (regnskabType.NoteTypeStraksAfregningId == 0)
                        regnskabType.NoteTypeStraksAfregningId = regnskabType.NoteTypeForbrugId;
                }

                test = true;
            }
            else
            {
                Dialogs.WarningBox("Du skal vælge notetype til forbrug til minimum et regnskabtype", "");
                test = false;
            }

            return test;
        }

        /// <summary>
        /// Handles a value change in the consumption cell editor, where `sender` is the active
        /// in-place SearchLookUpEdit. The handler writes the chosen code's id and text into the
        /// selected grid row's settings entry straight away, before the grid posts the cell value.
        /// The three handlers that follow, and RepoSearchLookUpStraksAfregning_EditValueChanged at
        /// the end, do the same for their own field.
        /// </summary>
        private void RepoSearchLookUpForbrug_EditValueChanged(object sender, EventArgs e)
        {
            var rowHandles = gridViewRegnskabTyper.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                // Negative handles mark rows that are not data rows, such as group rows or the
                // new-item row, so they cannot be cast to RegnskabTyper.
                if (rowHandle < 0)
                    continue;

                if (!(sender is SearchLookUpEdit searchLookUpEdit)) continue;
                var gridViewRegnskabType = (RegnskabTyper) gridViewRegnskabTyper.GetRow(rowHandle);

                // Because the grid is bound to `_systemSettings.RegnskabTyper`, the lookup
                // normally finds the grid row object itself. The fallback object is used only when
                // no entry has this id, and it is discarded if no code is selected.
                var regnskabType = _systemSettings.RegnskabTyper
                    .FirstOrDefault(s => s.RegnskabTypeId == gridViewRegnskabType.RegnskabTypeId) ?? new RegnskabTyper();

                regnskabType.RegnskabTypeId = gridViewRegnskabType.RegnskabTypeId;
                regnskabType.RegnskabTypeTekst = gridViewRegnskabType.RegnskabTypeTekst;

                // GetSelectedDataRow is null when the editor is cleared or its value matches no
                // code. In that case the entry keeps its previous note type.
                var selectedSearchLookUpEditDataRow = (Kode) searchLookUpEdit.GetSelectedDataRow();
                if (selectedSearchLookUpEditDataRow != null)
                {
                    regnskabType.NoteTypeForbrugId = selectedSearchLookUpEditDataRow.KodeId;
                    regnskabType.NoteTypeForbrugTekst = selectedSearchLookUpEditDataRow.KodeTekst;
                    // The entry is added only if no entry with the same id exists, which keeps one
                    // entry per accounting type.
                    if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskabType.RegnskabTypeId))
                        _systemSettings.RegnskabTyper.Add(regnskabType);
                }
            }
        }

        private void RepoSearchLookUpForbrugKorrektion_EditValueChanged(object sender, EventArgs e)
        {
            var rowHandles = gridViewRegnskabTyper.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                if (rowHandle < 0)
                    continue;

                if (!(sender is SearchLookUpEdit searchLookUpEdit)) continue;
                var gridViewRegnskabType = (RegnskabTyper) gridViewRegnskabTyper.GetRow(rowHandle);

                var regnskabType = _systemSettings.RegnskabTyper
                    .FirstOrDefault(s => s.RegnskabTypeId == gridViewRegnskabType.RegnskabTypeId) ?? new RegnskabTyper();

                regnskabType.RegnskabTypeId = gridViewRegnskabType.RegnskabTypeId;
                regnskabType.RegnskabTypeTekst = gridViewRegnskabType.RegnskabTypeTekst;

                var selectedSearchLookUpEditDataRow = (Kode) searchLookUpEdit.GetSelectedDataRow();
                if (selectedSearchLookUpEditDataRow != null)
                {
                    regnskabType.NoteTypeForbrugKorrektionId = selectedSearchLookUpEditDataRow.KodeId;
                    regnskabType.NoteTypeForbrugKorrektionTekst = selectedSearchLookUpEditDataRow.KodeTekst;
                    if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskabType.RegnskabTypeId))
                        _systemSettings.RegnskabTyper.Add(regnskabType);
                }
            }
        }

        private void RepoSearchLookUpAarsafregning_EditValueChanged(object sender, EventArgs e)
        {
            var rowHandles = gridViewRegnskabTyper.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                if (rowHandle < 0)
                    continue;

                if (!(sender is SearchLookUpEdit searchLookUpEdit)) continue;
                var gridViewRegnskabType = (RegnskabTyper) gridViewRegnskabTyper.GetRow(rowHandle);

                var regnskabType = _systemSettings.RegnskabTyper
                    .FirstOrDefault(s => s.RegnskabTypeId == gridViewRegnskabType.RegnskabTypeId) ?? new RegnskabTyper();

                regnskabType.RegnskabTypeId = gridViewRegnskabType.RegnskabTypeId;
                regnskabType.RegnskabTypeTekst = gridViewRegnskabType.RegnskabTypeTekst;

                var selectedSearchLookUpEditDataRow = (Kode) searchLookUpEdit.GetSelectedDataRow();
                if (selectedSearchLookUpEditDataRow != null)
                {
                    regnskabType.NoteTypeAarsafregningId = selectedSearchLookUpEditDataRow.KodeId;
                    regnskabType.NoteTypeAarsafregningTekst = selectedSearchLookUpEditDataRow.KodeTekst;
                    if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskabType.RegnskabTypeId))
                        _systemSettings.RegnskabTyper.Add(regnskabType);
                }
            }
        }

        private void RepoSearchLookUpAarsafregningKorrektion_EditValueChanged(object sender, EventArgs e)
        {
            var rowHandles = gridViewRegnskabTyper.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                if (rowHandle < 0)
                    continue;

                if (!(sender is SearchLookUpEdit searchLookUpEdit)) continue;
                var gridViewRegnskabType = (RegnskabTyper) gridViewRegnskabTyper.GetRow(rowHandle);

                var regnskabType = _systemSettings.RegnskabTyper
                    .FirstOrDefault(s => s.RegnskabTypeId == gridViewRegnskabType.RegnskabTypeId) ?? new RegnskabTyper();

                regnskabType.RegnskabTypeId = gridViewRegnskabType.RegnskabTypeId;
                regnskabType.RegnskabTypeTekst = gridViewRegnskabType.RegnskabTypeTekst;

                var selectedSearchLookUpEditDataRow = (Kode) searchLookUpEdit.GetSelectedDataRow();
                if (selectedSearchLookUpEditDataRow != null)
                {
                    regnskabType.NoteTypeAarsafregningKorrektionId = selectedSearchLookUpEditDataRow.KodeId;
                    regnskabType.NoteTypeAarsafregningKorrektionTekst = selectedSearchLookUpEditDataRow.KodeTekst;
                    if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskabType.RegnskabTypeId))
                        _systemSettings.RegnskabTyper.Add(regnskabType);
                }
            }
        }

        /// <summary>
        /// LoadSettings runs here rather than in the constructor, after CreateLookUp has given the
        /// editors their data sources.
        /// </summary>
        private void SystemSettingsForm_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Rejects the focused row when any other note type is set but the consumption note type is
        /// zero. For example, Forbrug 0 with Aarsafregning 5 is invalid, while all five at zero or
        /// any nonzero Forbrug is valid.
        /// </summary>
        private void GridViewRegnskabTyper_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var view = sender as GridView;
            // These locals look up columns by field name and hide the designer fields with the
            // same names inside this method.
            var colForbrug = view?.Columns["NoteTypeForbrugId"];
            var colForbrugKorrektion = view?.Columns["NoteTypeForbrugKorrektionId"];
            var colAarsafregning = view?.Columns["NoteTypeAarsafregningId"];
            var colAarsafregningKorrektion = view?.Columns["NoteTypeAarsafregningKorrektionId"];
            var colStraksAfregning = view?.Columns["NoteTypeStraksAfregningId"];

            if (view == null) return;
            // Convert.ToInt32 turns a null cell value into 0, so an empty cell counts as "not
            // set".
            var valForbrug = Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, colForbrug));
            var valForbrugKorrektion =
                Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, colForbrugKorrektion));
            var valAarsafregning =
                Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, colAarsafregning));
            var valAarsafregningKorrektion =
                Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, colAarsafregningKorrektion));
            var valStraksAfregning =
                Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, colStraksAfregning));

            if (valForbrug != 0 ||
                valForbrugKorrektion == 0 && valAarsafregning == 0 && valAarsafregningKorrektion == 0 &&
                valStraksAfregning == 0) return;
            // Marks the Forbrug cell and the row itself, because the Forbrug cell is where the
            // user must fix the error.
            view.SetColumnError(colForbrug, "Notetype til forbrug påkrævet.");
            view.SetColumnError(null, "Vælg notetype til forbrug");
            e.Valid = false;
            e.ErrorText = "Vælg notetype til forbrug";
        }

        /// <summary>
        /// NoAction suppresses the grid's default error dialog. The user sees only the cell and row
        /// errors set in GridViewRegnskabTyper_ValidateRow.
        /// </summary>
        private void GridViewRegnskabTyper_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// Stores the chosen function id. Clearing the editor leaves the previous id in
        /// `_systemSettings`, so a function chosen once stays chosen for validation.
        /// </summary>
        private void SearchLookUpFunktion_EditValueChanged(object sender, EventArgs e)
        {
            var selectedSearchLookUpEditDataRow = (Kode) searchLookUpFunktion.GetSelectedDataRow();
            if (selectedSearchLookUpEditDataRow != null) _systemSettings.Funktion = selectedSearchLookUpEditDataRow.KodeId;
        }

        /// <summary>
        /// Stores the chosen image note type. A null data row leaves the earlier value in place.
        /// </summary>
        private void SearchLookUpNoteTypeBilleder_EditValueChanged(object sender, EventArgs e)
        {
            var selectedSearchLookUpEditDataRow = (Kode) searchLookUpNoteTypeBilleder.GetSelectedDataRow();
            if (selectedSearchLookUpEditDataRow != null)
                _systemSettings.NoteTypeBilled = selectedSearchLookUpEditDataRow.KodeId;
        }

        /// <summary>
        /// Stores the chosen distribution type. As with the other top editors, a cleared selection
        /// does not reset the stored id.
        /// </summary>
        private void SearchLookUpFordelingsType_EditValueChanged(object sender, EventArgs e)
        {
            var selectedSearchLookUpEditDataRow = (Kode) searchLookUpFordelingsType.GetSelectedDataRow();
            if (selectedSearchLookUpEditDataRow != null)
                _systemSettings.Fordelingstype = selectedSearchLookUpEditDataRow.KodeId;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form from any child control. Closing this way
        /// does not save, and all in-memory edits are lost.
        /// </summary>
        private void SystemSettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Copies the text on every change, so the saved message always matches the memo contents,
        /// including the default text set during loading.
        /// </summary>
        private void TxtMeddelelse_EditValueChanged(object sender, EventArgs e)
        {
            _systemSettings.OpgoerelsesMeddelelse = txtMeddelelse.Text;
        }

        /// <summary>
        /// Same flow as the other cell handlers, written with an early continue: a null selection
        /// skips the row, and otherwise the id and text are stored and the entry is added if
        /// missing.
        /// </summary>
        private void RepoSearchLookUpStraksAfregning_EditValueChanged(object sender, EventArgs e)
        {
            var rowHandles = gridViewRegnskabTyper.GetSelectedRows();
            foreach (var rowHandle in rowHandles)
            {
                if (rowHandle < 0)
                    continue;

                if (!(sender is SearchLookUpEdit searchLookUpEdit)) continue;
                var gridViewRegnskabType = (RegnskabTyper) gridViewRegnskabTyper.GetRow(rowHandle);

                var regnskabType = _systemSettings.RegnskabTyper
                    .FirstOrDefault(s => s.RegnskabTypeId == gridViewRegnskabType.RegnskabTypeId) ?? new RegnskabTyper();

                regnskabType.RegnskabTypeId = gridViewRegnskabType.RegnskabTypeId;
                regnskabType.RegnskabTypeTekst = gridViewRegnskabType.RegnskabTypeTekst;

                var selectedSearchLookUpEditDataRow = (Kode) searchLookUpEdit.GetSelectedDataRow();
                if (selectedSearchLookUpEditDataRow == null) continue;
                regnskabType.NoteTypeStraksAfregningId = selectedSearchLookUpEditDataRow.KodeId;
                regnskabType.NoteTypeStraksAfregningTekst = selectedSearchLookUpEditDataRow.KodeTekst;
                if (!_systemSettings.RegnskabTyper.Exists(s => s.RegnskabTypeId == regnskabType.RegnskabTypeId))
                    _systemSettings.RegnskabTyper.Add(regnskabType);
            }
        }
    }
}
