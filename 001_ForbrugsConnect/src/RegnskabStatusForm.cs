/*
 * Shows one accounting record from the model passed to the constructor and lets the user review,
 * add, edit or delete its expense rows and then approve it. Loading copies the paid amount from
 * the database into the model, fills the read-only fields, sets the lookup sources and binds the
 * expense rows; the text-changed handlers copy the displayed amounts back into the model. Approval
 * runs a fixed chain of checks (business procedure and its settings, two input boxes, the received
 * date, the expense rows) and stops at the first failure before confirming and writing a single
 * UPDATE. The model object is shared and changed throughout by the handlers, the checks and the
 * child dialogs. Expense rows are re-read from the database after each child dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.CostTypes;
using KonvUiToolbox;
using KonvBririZaToolbox.Forretningsgang;

namespace ForbrugsConnect
{
    public partial class RegnskabStatusForm : XtraForm
    {
        /// <summary>
        /// The three lookup providers fill the grid's lookup editors here and are handed on
        /// unchanged to the add and edit dialogs.
        /// </summary>
        private readonly ICostType _costType;
        private readonly IFuelType _fuelType;
        private readonly RegnskabStatusModel _regnskabStatusModel;
        /// <summary>
        /// Only its OpgoerelsesMeddelelse text is read here, as the template for the message input
        /// box shown during approval.
        /// </summary>
        private readonly SystemSettings _systemSettings;
        private readonly IUnitType _unitType;
        /// <summary>
        /// Both values are set only by IsForrDefValid during approval and stay 0 until then; 0
        /// makes the message template show an entry prompt instead of a number.
        /// </summary>
        private int _efterBetalingAntalMaaneder;
        private int _efterBetalingBelob;
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public RegnskabStatusForm(RegnskabStatusModel regnskabStatusModel, ICostType costType, IFuelType fuelType, IUnitType unitType, SystemSettings systemSettings)
        {
            // The designer code also wires the event handlers, so the loading calls below already
            // trigger the text-changed and checked-changed handlers that write values back into
            // the model.
            InitializeComponent();
            _regnskabStatusModel = regnskabStatusModel;
            _costType = costType;
            _fuelType = fuelType;
            _unitType = unitType;
            _systemSettings = systemSettings;

            // Must run before LoadRegnskabStatus, which formats BelobBetalt into the aconto field.
            GetBelobBetaltFromAcRegnskabLjr();
            LoadRegnskabStatus();
            LoadRegnskabUdgifter();

            // The title joins company number, property number and record name; for example
            // SelskabNr 12, EjendomNr 345 and name "A" give "12-345 A".
            Text = string.Format("{0}-{1} {2}", regnskabStatusModel.SelskabNr, regnskabStatusModel.EjendomNr, regnskabStatusModel.RegnskabNavn);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sealing the override means the assignment in the constructor cannot reach an override in
        /// a derived class.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Set by ExtractFilPlacering and read afterwards by the permission check and the error
        /// messages in IsFilPlaceringValid.
        /// </summary>
        private string FilPlacering { get; set; }

        #endregion

        #region Private methods

        private void GetBelobBetaltFromAcRegnskabLjr()
        {
            var belobBetalt = Program.DbContext.GetBelobBetaltFromAcRegnskabLjr(_regnskabStatusModel.AcRegnskabEjdId);
            // When the database returns no value, the model keeps whatever BelobBetalt it arrived
            // with.
            if (belobBetalt.HasValue) _regnskabStatusModel.BelobBetalt = belobBetalt.Value;
        }

        private void LoadRegnskabUdgifter()
        {
            // The lookup sources are set before the expense rows are bound to the grid.
            FillOmkostningsTyper();
            FillBraendselsTyper();
            FillEnhedsTyper();

            // Any code other than "I" (compared in upper case, so "i" counts) hides the eight
            // quantity, date, VAT and CO2 columns.
            if (!_regnskabStatusModel.KendeTegn.ToUpper().Equals("I"))
            {
                colStartMaengde.Visible = false;
                colStartMaengdeBelob.Visible = false;
                colStartMaengdeDato.Visible = false;
                colSlutMaengde.Visible = false;
                colSlutMaengdeBelob.Visible = false;
                colSlutMaengdeDato.Visible = false;
                colMoms.Visible = false;
                colCo2UdledningsMaengde.Visible = false;
            }

            // Codes "T" and "P" show the primary-expense column and the gross checkbox, both of
            // which the designer leaves hidden.
            if (_regnskabStatusModel.KendeTegn.ToUpper().Equals("T") || _regnskabStatusModel.KendeTegn.ToUpper().Equals("P"))
            {
                colUdgiftType.Visible = true;

                chkBruttoRegnskabJN.Visible = true;
            }

            // The grid is bound to the same list object that is stored on the model, which is the
            // list CalculateForbrugsUdgifterIalt sums.
            gridControlRegnskabOmkostninger.DataSource = HentRegnskabUdgifter();

            // With no rows the total is not recalculated, so the field keeps the BelobForbrugt
            // value written by LoadRegnskabStatus.
            if (_regnskabStatusModel.RegnskabUdgifter != null && _regnskabStatusModel.RegnskabUdgifter.Any()) CalculateForbrugsUdgifterIalt();
        }

        private List<RegnskabUdgiftModel> HentRegnskabUdgifter()
        {
            // Each call replaces the model's list with a fresh read from the database, discarding
            // the previous list object.
            _regnskabStatusModel.RegnskabUdgifter = Program.DbContext.HentRegnskabUdgifter(_regnskabStatusModel.DsForbrugLeverandoerAcRegnskabEjdId);
            return _regnskabStatusModel.RegnskabUdgifter;
        }

        private void LoadRegnskabStatus()
        {
            //udfyld regnskabstatus
            txtRegnskabNavn.Text = _regnskabStatusModel.RegnskabNavn;
            // Setting the two amount fields below fires their EditValueChanged handlers, which
            // parse the currency text straight back into BelobBetalt and BelobForbrugt using the
            // same current culture.
            txtStatus.Text = _regnskabStatusModel.RegnskabStatus;
            txtAcontoBetalt.Text = _regnskabStatusModel.BelobBetalt.ToString("C");
            txtUdgifterIalt.Text = _regnskabStatusModel.BelobForbrugt.ToString("C");
            // A nullable date without a value turns into an empty string here, so unset dates show
            // blank.
            txtGodkendtDato.Text = _regnskabStatusModel.GodkendtDato.ToString();
            txtGodkendtAf.Text = _regnskabStatusModel.GodkendtAf;
            txtSendtDato.Text = _regnskabStatusModel.SendtDato.ToString();
            txtModtagetDato.Text = _regnskabStatusModel.ModtagetDato.ToString();

            // Runs before the checkboxes are set; it may also fill AfregningModtaget on the model
            // from RegnskabDato.
            HandleAfregningModtagetDato();

            // DateTime.MinValue stands for no chosen date and is shown as an empty field.
            txtOensketDatoForModtagelseAfAfregning.Text = _regnskabStatusModel.OensketDatoForModtagelseAfAfregning == DateTime.MinValue ? string.Empty : _regnskabStatusModel.OensketDatoForModtagelseAfAfregning.ToString("dd-MM-yyyy");
            // The designer starts both checkboxes checked, so any value other than "J" unchecks
            // them and the CheckedChanged handlers write "N" back; after loading the model holds
            // only "J" or "N".
            chkAlleRegnskabsInformationerVedlagt.Checked = _regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt == "J";
            chkBruttoRegnskabJN.Checked = _regnskabStatusModel.BruttoRegnskabJN == "J";
        }

        private void HandleAfregningModtagetDato()
        {
            // The mask is set before any value is put into the editor.
            dtAfregningModtaget.Properties.Mask.EditMask = "dd-MM-yyyy";
            if (_regnskabStatusModel.AfregningModtaget.HasValue)
            {
                // The date is stored in the editor as text; the EditValueChanged handler converts
                // it back with Convert.ToDateTime.
                dtAfregningModtaget.EditValue = _regnskabStatusModel.AfregningModtaget.Value.ToString("dd-MM-yyyy");
            }
            else
            {
                if (_regnskabStatusModel.RegnskabDato.HasValue)
                {
                    dtAfregningModtaget.EditValue = _regnskabStatusModel.RegnskabDato.Value.ToString("dd-MM-yyyy");
                    // The fallback also writes RegnskabDato into the model, so it is saved even if
                    // the user never touches the date editor.
                    _regnskabStatusModel.AfregningModtaget = _regnskabStatusModel.RegnskabDato.Value;
                }
            }
        }

        private void FillEnhedsTyper()
        {
            repoLookUpEnhed.DataSource = _unitType.GetUnitTypes();
        }

        private void FillBraendselsTyper()
        {
            repoLookUpBraendsel.DataSource = _fuelType.GetFuelTypes();
        }

        private void FillOmkostningsTyper()
        {
            repoLookUpOmkTyper.DataSource = _costType.GetCostTypes();
        }

        #endregion

        #region Events

        /// <summary>
        /// Each check below shows its own message and returns false, so the first failure ends
        /// approval without saving anything.
        /// </summary>
        private void BtnGodkendRegnskab_Click(object sender, EventArgs e)
        {
            // Must come before VisEfterBetalingTekst, because it is the only place that sets the
            // two amount fields used in the message placeholders.
            if (!IsForretningsGangDefined()) return;
            if (!IsAcRegnskabEjdLjrDefined()) return;
            // This opens the date input box and stores the chosen date on the model before the
            // received date is checked.
            if (!IsOensketModtagelseAfAfregningValgt()) return;
            if (!IsAfregningModtagetDatoUdfyldt()) return;

            // The message box is shown before the rows are checked, so it appears even when
            // approval then stops for lack of expenses.
            VisEfterBetalingTekst();

            // Rows are taken from the grid view rather than from the model's list.
            var regnskabUdgifter = GetGridRows();

            if (regnskabUdgifter.Any())
            {
                if (!IsTechemValid(regnskabUdgifter)) return;

                // Only an explicit "N" asks the question; Yes keeps "N" and asks the user to send
                // the rest by hand, No switches the model and the checkbox to "J".
                if (_regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt == "N")
                {
                    var answer = Dialogs.QuestionBox("Er du sikker på at alle relevante regnskabsinformationer ikke er vedlagt ?", "Regnskabsinformationer");
                    if (answer == DialogResult.Yes)
                    {
                        Dialogs.InformationBox("Du bedes sende de resterende regnskabsinformationer manuelt til leverandøren");
                        _regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt = "N";
                    }
                    else
                    {
                        _regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt = "J";
                        // Setting Checked also fires the CheckedChanged handler, which writes the
                        // same "J" into the model.
                        chkAlleRegnskabsInformationerVedlagt.Checked = true;
                    }
                }

                var sb = new StringBuilder();
                sb.AppendLine("Er du sikker på at du vil godkende regnskabet ?");
                if (_regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt == "J") sb.AppendLine("Alle relevante udgifter er medtaget, og ingen yderligere bilag mangler.");
                sb.AppendLine($"Beløb betalt: {_regnskabStatusModel.BelobBetalt:C}");
                sb.AppendLine($"Beløb forbrugt: {_regnskabStatusModel.BelobForbrugt:C}");
                // Cost types are joined with commas; for example rows of types A, B and A give
                // "A,B,A".
                sb.AppendLine("OmkostningsTyper : " + string.Join(",", regnskabUdgifter.Select(s => s.OmkostningsType)));

                // Only a Yes answer saves; SaveRegnskabStatus closes the form itself when the
                // update reports affected rows.
                if (Dialogs.QuestionBox(sb.ToString(), "Godkend " + _regnskabStatusModel.RegnskabNavn) == DialogResult.Yes) SaveRegnskabStatus();
            }
            else
            {
                // At least one expense row is required before a record can be approved.
                Dialogs.WarningBox("Ingen udgifter oprettet, dette er påkrævet", "Opret udgift");
            }
        }

        private bool IsTechemValid(List<RegnskabUdgiftModel> regnskabUdgifter)
        {
            // For codes "T" and "P" exactly one row must be marked primary; for example rows
            // marked J, N and j count two primaries and fail.
            if (_regnskabStatusModel.KendeTegn.ToUpper().Equals("T") || _regnskabStatusModel.KendeTegn.ToUpper().Equals("P"))
            {
                // The flag is compared in upper case, so "j" counts as primary.
                var regnskabUdgifterPrimær = regnskabUdgifter.FindAll(s => s.PrimaerUdgiftJn.ToUpper().Equals("J"));


                if (!regnskabUdgifterPrimær.Any())
                {
                    Dialogs.WarningBox("Der skal være en primær udgift");
                    return false;
                }

                if (regnskabUdgifterPrimær.Count > 1)
                {
                    Dialogs.WarningBox("Der må kun være en primær udgift");
                    return false;
                }
            }

            return true;
        }

        private bool IsOensketModtagelseAfAfregningValgt()
        {
            // A null result means the input box did not yield a date; the box has already shown
            // its own error in that case.
            var oensketModttagelseAfAfregning = VisOensketModtagelseAfAfregningDatoInputBox();

            if (!oensketModttagelseAfAfregning.HasValue)
            {
                Dialogs.ErrorBox("Ønsket dato for modtagelse af afregning skal udfyldes.", "");
                return false;
            }

            // The chosen date is written to the model here and saved later as
            // OensketDatoForModtagelseAfAfregning.
            _regnskabStatusModel.OensketDatoForModtagelseAfAfregning = oensketModttagelseAfAfregning.Value;
            return true;
        }

        /// <summary>
        /// Lader brugeren redigere opgørelsesmeddelelsen før regnskabet godkendes
        /// </summary>
        private void VisEfterBetalingTekst()
        {
            // A null answer from the box is kept and later saved as DBNull; an exception inside
            // the box leads to an empty string instead.
            _regnskabStatusModel.OpgoerelsesMeddelelse = VisOpgoerelsesMeddelelseInputBox();
        }

        private bool IsAfregningModtagetDatoUdfyldt()
        {
            // Both a null edit value and text made of only whitespace count as not filled.
            if (dtAfregningModtaget.EditValue == null || string.IsNullOrWhiteSpace(dtAfregningModtaget.EditValue.ToString()))
            {
                Dialogs.ErrorBox("Dato for modtaget afregning skal udfyldes.", "");
                return false;
            }

            // The edit value may be text in dd-MM-yyyy form, which Convert.ToDateTime parses with
            // the current culture.
            _regnskabStatusModel.AfregningModtaget = Convert.ToDateTime(dtAfregningModtaget.EditValue);
            return true;
        }

        private bool IsAcRegnskabEjdLjrDefined()
        {
            // Approval requires that payments have already been calculated for this
            // AcRegnskabEjdId.
            var containsAcRegnskabEjdLjr = Program.DbContext.ContainsAcRegnskabEjdLjr(_regnskabStatusModel.AcRegnskabEjdId);

            if (containsAcRegnskabEjdLjr) return true;

            Dialogs.InformationBox("Regnskabet kan ikke godkendes. Der skal først beregnes indbetaling i aconto guiden", "Fejl");
            return false;
        }

        private bool IsForretningsGangDefined()
        {
            // The stored procedure is asked for the procedure definition that applies to this
            // business procedure on the property record.
            var sqlForretningsgangParameters = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@ForrGangId", _regnskabStatusModel.ForretningsGang),
                new KeyValuePair<string, object>("@TabelNavn", "EJENDOM"),
                new KeyValuePair<string, object>("@RecordId", _regnskabStatusModel.EjendomId)
            };
            // Only the first row returned is used; no row at all ends approval with an error.
            var forretningsgangDefintion = Program.DbContext.ExecuteStoredProcedure<ForrDef>("dbo.sp_AktForrDef", sqlForretningsgangParameters).FirstOrDefault();
            if (forretningsgangDefintion != null)
            {
                // The supplier name derived from KendeTegn drives which keys are read from the
                // definition in all the checks below.
                var leverandoerNavn = LeverandoerHelper.HentLeverandoerNavnSamlet(_regnskabStatusModel.KendeTegn);
                var forretningsgangDefinition = new ForretningsgangDefinition(Program.DbContext.ValdafenDb.Connectionstring);
                // The full definition is loaded by the id returned from the stored procedure,
                // using the connection string from the database context.
                forretningsgangDefinition.LoadById(forretningsgangDefintion.ForrDefId);
                if (!IsForrDefValid(forretningsgangDefinition, leverandoerNavn)) return false;
            }
            else
            {
                Dialogs.ErrorBox($"Ingen forretningsgang fundet med forretningsgang:{_regnskabStatusModel.ForretningsGang}");
                return false;
            }

            return true;
        }

        private bool IsForrDefValid(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            // The name is turned into the key suffix used in the definition; every later check
            // works with this suffixed form.
            leverandoerNavn = GetForrDefLeverandorNavn(leverandoerNavn);
            // The four checks run in this order and the first failure stops the rest, so only the
            // first missing setting is reported.
            if (!IsFilPlaceringValid(forretningsgangDefinition, leverandoerNavn)) return false;
            if (!IsVaelgFilTypeValid(forretningsgangDefinition, leverandoerNavn)) return false;
            if (!IsStartPosOgAntalFelterValid(forretningsgangDefinition, leverandoerNavn)) return false;
            if (!IsPdfDokumenterValid(forretningsgangDefinition, leverandoerNavn)) return false;
            // Only the first definition entry is read; a missing key falls back to "0", which
            // leaves the placeholder prompts in the message text.
            _efterBetalingBelob = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("EfterbetalingsBelob", "0"));
            _efterBetalingAntalMaaneder = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("Efterbetalingantal", "0"));
            return true;
        }

        private bool IsFilPlaceringValid(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            // On any exception while reading, an error box is shown and FilPlacering keeps its
            // previous value.
            ExtractFilPlacering(forretningsgangDefinition, leverandoerNavn);

            // A key that is not found leaves FilPlacering empty, which ends here.
            if (string.IsNullOrWhiteSpace(FilPlacering))
            {
                Dialogs.ErrorBox("Ingen filplacering på forretningsgang fundet");
                return false;
            }

            // When the permission check fails, the message depends on whether the path is a
            // network share path.
            if (!DoesServerHavePermissionToPath())
            {
                var sb = $"{Program.UserSettings.Protocol.Value}://{Program.UserSettings.FensaRexServer.Value}";
                if (IsFilPlaceringUncPath(FilPlacering))
                {
                    Dialogs.ErrorBox($"Server: {sb} mangler rettigheder på {FilPlacering}. Kontakt jeres IT afdeling.");
                    return false;
                }

                // Any path that is not a network share path, such as a local drive path, ends here
                // with a hint about where it is set.
                Dialogs.ErrorBox($"{FilPlacering} er ikke gyldig på serveren. Skal angives som netværkssti (UNC-path) fx. \\server-navn\\sti-navn\". {Environment.NewLine}Dette angives i forretningsgangen for aconto regnskabet, under punktet Indlæsning af pdf-dokumenter fra ...");
                return false;
            }

            return true;
        }

        private static bool IsVaelgFilTypeValid(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            // The default "false" applies when the key is missing; a stored value other than true
            // or false makes Convert.ToBoolean throw.
            var vaelgFilTypeIGuideLocal = Convert.ToBoolean(forretningsgangDefinition.DefinitionData[0].GetValue("VaelgFilTypeIGuide", "false"));
            var outDisketteType = Convert.ToString(forretningsgangDefinition.DefinitionData[0].GetValue("OutDisketteDannesJN", string.Empty));
            // The check passes when either setting allows choosing in the guide; the second
            // comparison is exact and case-sensitive.
            if (!vaelgFilTypeIGuideLocal)
                if (!outDisketteType.Equals("ftVaelgIGuide"))
                {
                    Dialogs.ErrorBox("Forretningsgang opsætning 10-01: Varmefirma vælges i acontoguiden skal være Sand" + Environment.NewLine + "Eller 10-02: Skal der dannes filer skal have værdien: Dataleverandør vælges i acontoguiden.");
                    return false;
                }

            return true;
        }

        private static string GetForrDefLeverandorNavn(string leverandoerNavn)
        {
            // Five listed names get a leading underscore and keep their casing, so a name N
            // becomes "_N"; every other name becomes "_SelvopsatLev".
            switch (leverandoerNavn.ToUpper())
            {
                case "TECHEM":
                    leverandoerNavn = leverandoerNavn.Insert(0, "_");
                    break;
                case "CASI":
                    leverandoerNavn = leverandoerNavn.Insert(0, "_");
                    break;
                case "BRUNATA":
                    leverandoerNavn = leverandoerNavn.Insert(0, "_");
                    break;
                case "ISTA":
                    leverandoerNavn = leverandoerNavn.Insert(0, "_");
                    break;
                case "SINERGI":
                    leverandoerNavn = leverandoerNavn.Insert(0, "_");
                    break;
                case "WISEHOME":
                    // This case gives the same result as the default branch.
                    leverandoerNavn = "SelvopsatLev".Insert(0, "_");
                    break;
                default:
                    leverandoerNavn = "SelvopsatLev".Insert(0, "_");
                    break;
            }

            return leverandoerNavn;
        }

        private static bool IsStartPosOgAntalFelterValid(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            int opsaetningNr;
            // The number is used only inside the error messages below; any name not among the
            // first five cases ends up with 27.
            switch (leverandoerNavn.ToUpper())
            {
                case "_TECHEM":
                    opsaetningNr = 21;
                    break;
                case "_CASI":
                    opsaetningNr = 24;
                    break;
                case "_BRUNATA":
                    opsaetningNr = 12;
                    break;
                case "_ISTA":
                    opsaetningNr = 15;
                    break;
                case "_SINERGI":
                    opsaetningNr = 18;
                    break;
                case "_SelvopsatLev":
                    opsaetningNr = 27;
                    break;
                default:
                    opsaetningNr = 27;
                    break;
            }

            // The comparison is case-sensitive and matches the exact form produced by
            // GetForrDefLeverandorNavn.
            if (leverandoerNavn.StartsWith("_SelvopsatLev"))
            {
                // Self-configured suppliers use a fixed key prefix with short suffixes such as
                // "SelStartPos".
                leverandoerNavn = "KundeOpsat_";

                // For example the key read here is "KundeOpsat_SelStartPos"; a missing key or a
                // stored 0 both fail.
                var kundeOpsatSelskabStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "SelStartPos", "0"));
                if (kundeOpsatSelskabStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-1: Selskab startposition skal sættes.");
                    return false;
                }

                var kundeOpsatSelskabAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "SelAntalFelter", "0"));
                if (kundeOpsatSelskabAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-2: Antal felter til selskabNr skal sættes.");
                    return false;
                }

                var kundeOpsatEjendomStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "EjdStartPos", "0"));
                if (kundeOpsatEjendomStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-3: Ejendom startposition skal sættes.");
                    return false;
                }

                var kundeOpsatEjendomAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "EjdAntalFelter", "0"));
                if (kundeOpsatEjendomAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-4: Antal felter til ejendomNr skal sættes.");
                    return false;
                }

                var kundeOpsatLejemaalStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LmlStartPos", "0"));
                if (kundeOpsatLejemaalStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-5: Lejemål startposition skal sættes.");
                    return false;
                }

                var kundeOpsatLejemaalAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LmlAntalFelter", "0"));
                if (kundeOpsatLejemaalAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-6: Antal felter til lejemålNr skal sættes.");
                    return false;
                }

                var kundeOpsatLejerStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LjrStartPos", "0"));
                if (kundeOpsatLejerStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-7: Lejer startposition skal sættes.");
                    return false;
                }

                var kundeOpsatLejerAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LjrAntalFelter", "0"));
                if (kundeOpsatLejerAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-8: Antal felter til lejerNr skal sættes.");
                    return false;
                }
            }
            else
            {
                // Only the first underscore is removed, so a name stored as "_N" is looked up as
                // "NSelskabStartPos", "NEjendomStartPos" and so on.
                if (leverandoerNavn.Contains("_"))
                {
                    var index = leverandoerNavn.IndexOf('_');
                    leverandoerNavn = leverandoerNavn.Remove(index, 1);
                }

                // The eight values are checked in a fixed order (start position, then field count,
                // for company, property, lease and tenant) and each missing one names its step 1
                // to 8.
                var selskabStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "SelskabStartPos", "0"));
                if (selskabStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-1: Selskab startposition skal sættes.");
                    return false;
                }

                var selskabAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "SelskabAntalFelter", "0"));
                if (selskabAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-2: Antal felter til selskabNr skal sættes.");
                    return false;
                }

                var ejendomStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "EjendomStartPos", "0"));
                if (ejendomStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-3: Ejendom startposition skal sættes.");
                    return false;
                }

                var ejendomAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "EjendomAntalFelter", "0"));
                if (ejendomAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-4: Antal felter til ejendomNr skal sættes.");
                    return false;
                }

                var lejemaalStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LejemaalStartPos", "0"));
                if (lejemaalStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-5: Lejemål startposition skal sættes.");
                    return false;
                }

                var lejemaalAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LejemaalAntalFelter", "0"));
                if (lejemaalAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-6: Antal felter til lejemålNr skal sættes.");
                    return false;
                }

                var lejerStartPos = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LejerStartPos", "0"));
                if (lejerStartPos == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-7: Lejer startposition skal sættes.");
                    return false;
                }

                var lejerAntalFelter = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue(leverandoerNavn + "LejerAntalFelter", "0"));
                if (lejerAntalFelter == 0)
                {
                    Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-8: Antal felter til lejerNr skal sættes.");
                    return false;
                }
            }

            return true;
        }

        private static bool IsPdfDokumenterValid(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            // One listed supplier uses the keys with no suffix at all, which is why its name
            // becomes empty here and in ExtractFilPlacering.
            if (leverandoerNavn.ToUpper().Equals("_TECHEM")) leverandoerNavn = string.Empty;

            int opsaetningNr;
            // The match ignores case, as in IsStartPosOgAntalFelterValid. The keys below still use
            // the name as given.
            switch (leverandoerNavn.ToUpper())
            {
                case "":
                    opsaetningNr = 22;
                    break;
                case "_CASI":
                    opsaetningNr = 25;
                    break;
                case "_BRUNATA":
                    opsaetningNr = 13;
                    break;
                case "_ISTA":
                    opsaetningNr = 16;
                    break;
                case "_SINERGI":
                    opsaetningNr = 19;
                    break;
                case "_SELVOPSATLEV":
                    opsaetningNr = 28;
                    break;
                default:
                    opsaetningNr = 0;
                    break;
            }

            // For the self-configured case the key becomes "LejerDokSelPlacering_SelvopsatLev"; a
            // missing key or 0 fails with step 6.
            var placeringAfSelskabsNummer = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokSelPlacering" + leverandoerNavn, "0"));
            if (placeringAfSelskabsNummer == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-6: Placering af selskabsnummer skal sættes.");
                return false;
            }

            var placeringAfEjendomsNummer = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokEjdPlacering" + leverandoerNavn, "0"));
            if (placeringAfEjendomsNummer == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-7: Placering af ejendomsnummer skal sættes.");
                return false;
            }

            var placeringAfLejemaalsNummer = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokLmlPlacering" + leverandoerNavn, "0"));
            if (placeringAfLejemaalsNummer == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-8: Placering af lejemålsnummer skal sættes.");
                return false;
            }

            var placeringAfLejerNummer = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokLjrPlacering" + leverandoerNavn, "0"));
            if (placeringAfLejerNummer == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-9: Placering af lejernummer skal sættes.");
                return false;
            }

            var placeringAfPeriodeStart = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokPeriodeStartPlacering" + leverandoerNavn, "0"));
            if (placeringAfPeriodeStart == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-10: Placering af periodestart skal sættes.");
                return false;
            }

            var placeringAfPeriodeSlut = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokPeriodeSlutPlacering" + leverandoerNavn, "0"));
            if (placeringAfPeriodeSlut == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-11: Placering af periodeslut skal sættes.");
                return false;
            }

            var placeringAfForbrugsType = Convert.ToInt32(forretningsgangDefinition.DefinitionData[0].GetValue("LejerDokForbrugstypePlacering" + leverandoerNavn, "0"));
            if (placeringAfForbrugsType == 0)
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-12: Placering af forbrugstype skal sættes.");
                return false;
            }

            // Unlike the numeric keys, the separator only has to be non-blank text.
            var filnavnseperator = forretningsgangDefinition.DefinitionData[0].GetValue("FilNavnSeperator" + leverandoerNavn, "");
            if (string.IsNullOrWhiteSpace(filnavnseperator))
            {
                Dialogs.ErrorBox($"Forretningsgang {forretningsgangDefinition.ForrDefId} opsætning {opsaetningNr}-18: Seperator skal sættes.");
                return false;
            }

            return true;
        }

        private bool DoesServerHavePermissionToPath()
        {
            // The result only says whether the path can be used; the caller decides which message
            // to show.
            var hasPermissionToDirectory = FensaRex.DirectoryPermission(FilPlacering);
            return hasPermissionToDirectory;
        }

        private void ExtractFilPlacering(ForretningsgangDefinition forretningsgangDefinition, string leverandoerNavn)
        {
            // Same suffix rule as IsPdfDokumenterValid, so both read keys built from the same
            // name.
            if (leverandoerNavn.ToUpper().Equals("_TECHEM")) leverandoerNavn = string.Empty;
            try
            {
                // The raw definition bytes are decoded as ISO-8859-1 and searched line by line.
                var buffer = forretningsgangDefinition.DefinitionData[0].ToBytes();
                var definitionTxt = Encoding.GetEncoding("ISO-8859-1").GetString(buffer);
                // Splitting on both CR and LF yields empty entries between lines, which simply
                // never match the key.
                var lines = definitionTxt.Split("\r\n".ToCharArray());

                var filPlaceringForretningsgang = string.Empty;
                // The first line starting with "FilPlaceringEjIndlaest" plus the suffix and "="
                // wins.
                foreach (var line in lines)
                    if (line.StartsWith("FilPlaceringEjIndlaest" + leverandoerNavn + "="))
                    {
                        filPlaceringForretningsgang = line;
                        break;
                    }

                // With no matching line the text is empty, IndexOf gives -1 and Substring(0)
                // yields an empty path; for "Key=\\srv\\dir" the result is "\\srv\\dir".
                var index = filPlaceringForretningsgang.IndexOf('=');
                FilPlacering = filPlaceringForretningsgang.Substring(index + 1);
            }
            catch (Exception e)
            {
                Dialogs.ErrorBox(e.ToString(), e.Message);
            }
        }

        private bool IsFilPlaceringUncPath(string filPlacering)
        {
            try
            {
                // A relative path makes the Uri constructor throw, which counts as not a network
                // share path.
                var uri = new Uri(filPlacering);
                return uri.IsUnc;
            }
            catch
            {
                return false;
            }
        }

        private void SaveRegnskabStatus()
        {
            // Only the last part after a slash or backslash is kept, so "DOMAIN\USER" becomes
            // "USER", stored in upper case.
            var currentUser = Environment.UserName.ToUpper();
            currentUser = currentUser.Split('/', '\\').Last();

            // Nullable values are sent as DBNull; the approval time is taken from the local clock
            // at save.
            var sqlParams = new List<SqlParameter>
            {
                new SqlParameter("@AcRegnskabEjdId", _regnskabStatusModel.AcRegnskabEjdId),
                new SqlParameter("@DSForbrugLeverandoerId", _regnskabStatusModel.DsForbrugLeverandoerId),
                new SqlParameter("@BelobBetalt", _regnskabStatusModel.BelobBetalt),
                new SqlParameter("@BelobForbrugt", _regnskabStatusModel.BelobForbrugt),
                new SqlParameter("@ACRegnskabStatus", "Godkendt"),
                new SqlParameter("@GodkendtDato", DateTime.Now),
                new SqlParameter("@GodkendtAf", currentUser),
                new SqlParameter("@AfregningModtaget", _regnskabStatusModel.AfregningModtaget ?? (object)DBNull.Value),
                new SqlParameter("@OensketDatoForModtagelseAfAfregning", _regnskabStatusModel.OensketDatoForModtagelseAfAfregning),
                new SqlParameter("@AlleRelevanteRegnskabsInformationerVedlagt", _regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt),
                new SqlParameter("@OpgoerelsesMeddelelse", _regnskabStatusModel.OpgoerelsesMeddelelse ?? (object)DBNull.Value),
                new SqlParameter("@BruttoRegnskabJN", _regnskabStatusModel.BruttoRegnskabJN ?? (object)DBNull.Value)
            };

            var sql = new StringBuilder();
            // The update runs only when a row exists for both ids; otherwise nothing is written
            // and the call reports no affected rows.
            sql.AppendLine("IF EXISTS (SELECT 1 FROM DSForbrugLeverandoerACRegnskabEjd (NOLOCK) WHERE AcRegnskabEjdId = @AcRegnskabEjdId AND DSForbrugLeverandoerId = @DSForbrugLeverandoerId)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("\tUPDATE DSForbrugLeverandoerACRegnskabEjd");
            // COALESCE keeps the stored BelobBetalt when the parameter is null.
            sql.AppendLine("\tSET BelobBetalt  = COALESCE(@BelobBetalt,BelobBetalt)");
            sql.AppendLine("\t,ACRegnskabStatus = @ACRegnskabStatus ");
            sql.AppendLine("\t,GodkendtDato = @GodkendtDato ");
            sql.AppendLine("\t,GodkendtAf = @GodkendtAf ");
            sql.AppendLine("\t,BelobForbrugt = @BelobForbrugt ");
            sql.AppendLine("\t,AfregningModtaget = @AfregningModtaget ");
            sql.AppendLine("\t,OensketDatoForModtagelseAfAfregning = @OensketDatoForModtagelseAfAfregning ");
            sql.AppendLine("\t,AlleRelevanteRegnskabsInformationerVedlagt = @AlleRelevanteRegnskabsInformationerVedlagt ");
            sql.AppendLine("\t,OpgoerelsesMeddelelse = @OpgoerelsesMeddelelse ");
            sql.AppendLine("\t,BruttoRegnskabJN = @BruttoRegnskabJN ");
            sql.AppendLine("\tWHERE AcRegnskabEjdId = @AcRegnskabEjdId ");
            sql.AppendLine("\tAND DSForbrugLeverandoerId = @DSForbrugLeverandoerId");
            sql.AppendLine("END");

            var rowsAffected = Program.DbContext.ExecuteSql(sql.ToString(), sqlParams);

            // Any positive count closes the form; zero shows a failure message and leaves the form
            // open for another try.
            if (rowsAffected > 0)
            {
                Dialogs.InformationBox("Regnskab er godkendt", "Information");
                Close();
            }
            else
            {
                Dialogs.InformationBox("Regnskab kunne ikke godkendes", "Fejl");
            }
        }

        private List<RegnskabUdgiftModel> GetGridRows()
        {
            var regnskabUdgifter = new List<RegnskabUdgiftModel>();
            // Only rows the view currently holds are collected; null rows are skipped.
            for (var i = 0; i < gridViewRegnskabOmkostninger.RowCount; i++)
            {
                var row = (RegnskabUdgiftModel)gridViewRegnskabOmkostninger.GetRow(i);
                if (row != null) regnskabUdgifter.Add(row);
            }

            return regnskabUdgifter;
        }

        private void RegnskabStatusForm_Load(object sender, EventArgs e)
        {
            gridViewRegnskabOmkostninger.BestFitColumns();
            // Input starts enabled and is switched off only below, when the record is both
            // approved and sent.
            EnableInput(true);
            // An approved record that has not been sent stays editable, so it can be changed and
            // approved again.
            if (_regnskabStatusModel.GodkendtDato.HasValue)
                if (!_regnskabStatusModel.SendtDato.HasValue)
                {
                    //regnskabet er godkendt men ikke sendt til leverandøren
                    EnableInput(true);
                }
                else
                {
                    //regnskabet er godkendt og sendt til leverandøren
                    EnableInput(false);
                    KonvUiToolbox.Dialogs.InformationBox("Du kan ikke rette regnskabet da den er sendt til leverandøren", "Information");
                }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard disposal of the designer's component container before the base form is
            // disposed.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Aktiverer eller deaktiverer redigering, oprettelse, sletning og godkendelse
        /// </summary>
        /// <param name="enableInput"></param>
        private void EnableInput(bool enableInput)
        {
            // Both branches switch the same seven controls; the header text fields stay disabled
            // as the designer set them.
            if (enableInput)
            {
                BtnGodkendRegnskab.Enabled = true;
                BtnCreateRegnskabUdgift.Enabled = true;
                BtnRedigerUdgift.Enabled = true;
                BtnDeleteRegnskabUdgift.Enabled = true;
                chkAlleRegnskabsInformationerVedlagt.Enabled = true;
                chkBruttoRegnskabJN.Enabled = true;
                dtAfregningModtaget.Enabled = true;
            }
            else
            {
                BtnGodkendRegnskab.Enabled = false;
                BtnRedigerUdgift.Enabled = false;
                BtnCreateRegnskabUdgift.Enabled = false;
                BtnDeleteRegnskabUdgift.Enabled = false;
                chkAlleRegnskabsInformationerVedlagt.Enabled = false;
                chkBruttoRegnskabJN.Enabled = false;
                dtAfregningModtaget.Enabled = false;
            }
        }

        private void SplitContainerControl1_SplitterPositionChanged(object sender, EventArgs e)
        {
            // Columns are re-fitted whenever the splitter moves and the grid width changes.
            gridViewRegnskabOmkostninger.BestFitColumns();
        }

        private static string TilDansk(string forbrugsType)
        {
            // Keys are matched in upper case; an unknown key comes back upper-cased, for example
            // "water" gives "WATER".
            forbrugsType = forbrugsType.ToUpper();
            switch (forbrugsType)
            {
                case "HEAT":
                    return "Varme";
                case "HEAT_SUPPLY":
                    return "Varme forsyning";
                case "HEAT_OPERATION":
                    return "Varme betjening";
                case "HOT_WATER":
                    return "Varmt vand";
                case "HOT_WATER_SUPPLY":
                    return "Varmt vand forsyning";
                case "HOT_WATER_OPERATION":
                    return "Varmt vand betjening";
                case "TAP_WATER":
                    return "Postevand forsyning";
                case "TAP_WATER_SUPPLY":
                    return "Postevand forsyning";
                case "TAP_WATER_OPERATION":
                    return "Postevand forsyning";
                case "ELECTRICITY":
                    return "Elektricitet";
                case "ELECTRICITY_SUPPLY":
                    return "Elektricitet forsyning";
                case "ELECTRICITY_OPERATION":
                    return "Elektricitet betjening";
                case "ENERGY":
                    return "Energi";
                case "ENERGY_SUPPLY":
                    return "Energi forsyning";
                case "ENERGY_OPERATION":
                    return "Energi betjening";
                case "COOLING":
                    return "Afkøling";
                case "COOLING_SUPPLY":
                    return "Afkøling forsyning";
                case "COOLING_OPERATION":
                    return "Afkøling betjening";
                case "GARBAGE":
                    return "Affald";
                case "GARBAGE_SUPPLY":
                    return "Affald forsyning";
                case "GARBAGE_OPERATION":
                    return "Affald betjening";
                case "SEWAGE":
                    return "Spildevand";
                case "SEWAGE_SUPPLY":
                    return "Spildevand forsyning";
                case "SEWAGE_OPERATION":
                    return "Spildevand betjening";
                case "RAINWATER":
                    return "Regnvand";
                case "RAINWATER_SUPPLY":
                    return "Regnvand forsyning";
                case "RAINWATER_OPERATION":
                    return "Regnvand betjening";
                case "LIGHTING":
                    return "Belysning";
                case "LIGHTING_SUPPLY":
                    return "Belysning forsyning";
                case "LIGHTING_OPERATION":
                    return "Belysning betjening";
                case "OTHER":
                    return "Andet";
                case "OTHER_SUPPLY":
                    return "Andet forsyning";
                case "OTHER_OPERATION":
                    return "Andet betjening";
                case "MANAGEMENT":
                    return "Ledelse";
                case "SUPERVISION":
                    return "Overvågning";
                case "WINTER_OPERATION":
                    return "Vinter betjening";
                case "BUILDING_OPERATION":
                    return "Bygning betjening";
                case "STREET_OPERATION":
                    return "Gade betjening";
                case "GARDEN_OPERATION":
                    return "Have betjening";
                case "CLEANING":
                    return "Rengøring";
                case "INSURANCE":
                    return "Forsikring";
                case "TAX":
                    return "Skat";
                case "LIFT_OPERATION":
                    return "Løfte betjening";
                case "LAUNDRY_OPERATION":
                    return "Vaskeri betjening";
                case "TV":
                    return "TV";
                case "INTERNET":
                    return "Internet";
                case "PHONE":
                    return "Telefon";
                default:
                    return forbrugsType;
            }
        }

        /// <summary>
        /// Slet valgt rows
        /// </summary>
        private void BtnDeleteUdgift_Click(object sender, EventArgs e)
        {
            // Without a focused data row nothing is deleted, but the total is still recalculated
            // below.
            if (gridViewRegnskabOmkostninger.FocusedRowHandle >= 0)
            {
                var selectedOmkostning = (RegnskabUdgiftModel)gridViewRegnskabOmkostninger.GetRow(gridViewRegnskabOmkostninger.FocusedRowHandle);
                // The question shows the Danish name of the cost type from TilDansk.
                if (KonvUiToolbox.Dialogs.QuestionBox("Er du sikker på at du vil slette " + TilDansk(selectedOmkostning.OmkostningsType) + "?", "Slet udgift") == DialogResult.Yes)
                {
                    var sqlParams = new List<SqlParameter>
                    {
                        new SqlParameter("@DSForbrugLeverandoerACRegnskabEjdUdgifterId", selectedOmkostning.DsForbrugLeverandoerAcRegnskabEjdUdgifterId)
                    };
                    // Deletes exactly one expense by its id from the database.
                    var sql = @"
DELETE FROM [DSForbrugLeverandoerACRegnskabEjdUdgifter] 
WHERE DSForbrugLeverandoerACRegnskabEjdUdgifterId = @DSForbrugLeverandoerACRegnskabEjdUdgifterId";

                    var rowsAffected = Program.DbContext.ExecuteSql(sql, sqlParams);

                    if (rowsAffected > 0)
                    {
                        KonvUiToolbox.Dialogs.InformationBox("Udgiften er slettet", "Information");
                        // The row leaves the view only after the database reports a deleted row.
                        gridViewRegnskabOmkostninger.DeleteRow(gridViewRegnskabOmkostninger.FocusedRowHandle);
                    }
                    else
                    {
                        KonvUiToolbox.Dialogs.ErrorBox("Udgiften kunne ikke slettes", "Fejl");
                    }
                }
            }

            // The total is rebuilt from the model's list, and this runs after every click,
            // including a cancelled one.
            CalculateForbrugsUdgifterIalt();
            gridControlRegnskabOmkostninger.RefreshDataSource();
        }

        /// <summary>
        /// Vis addRegnskabUdgift vinduet
        /// </summary>
        private void BtnCreateRegnskabUdgift_Click(object sender, EventArgs e)
        {
            // The dialog is modal; rows are re-read from the database afterwards whatever the user
            // did in it.
            var addRegnskabUdgift = new AddRegnskabUdgift(_regnskabStatusModel, _costType, _fuelType, _unitType);
            addRegnskabUdgift.ShowDialog();

            // Rebinding to a fresh list makes the grid, the model and the total agree with the
            // database.
            gridControlRegnskabOmkostninger.DataSource = HentRegnskabUdgifter();
            CalculateForbrugsUdgifterIalt();
            gridControlRegnskabOmkostninger.RefreshDataSource();
        }

        private void RegnskabStatusForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape reaches the form even when a child control
            // has focus.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void GridViewRegnskabOmkostninger_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only changes in the Udgift column affect the total.
            if (e.Column.FieldName == "Udgift") CalculateForbrugsUdgifterIalt();
        }

        private void CalculateForbrugsUdgifterIalt()
        {
            // The total is rebuilt by round-tripping through the text field: starting at "0", each
            // expense is added to the parsed text and the sum is formatted again.
            txtUdgifterIalt.Text = "0";
            foreach (var omkostningsType in _regnskabStatusModel.RegnskabUdgifter)
            {
                // With expenses 100 and 250.50 the text goes from "0" to the currency form of 100
                // and then of 350.50; each change also updates BelobForbrugt through the
                // text-changed handler.
                var udgifterIalt = decimal.Parse(txtUdgifterIalt.Text, System.Globalization.NumberStyles.Currency);
                var udgift = decimal.Add(udgifterIalt, omkostningsType.Udgift);
                txtUdgifterIalt.Text = udgift.ToString("C");
            }
        }

        private void TxtBelobForbrugt_EditValueChanged(object sender, EventArgs e)
        {
            // Parsing must accept the currency form written with ToString("C") in the current
            // culture.
            _regnskabStatusModel.BelobForbrugt = decimal.Parse(txtUdgifterIalt.Text, System.Globalization.NumberStyles.Currency);
        }

        private void TxtBelobBetalt_EditValueChanged(object sender, EventArgs e)
        {
            // Same currency round trip as for the consumed amount, feeding BelobBetalt.
            _regnskabStatusModel.BelobBetalt = decimal.Parse(txtAcontoBetalt.Text, System.Globalization.NumberStyles.Currency);
        }

        /// <summary>
        /// Viser input til ønsket dato for modtagelse af afregning, standard er 20 dage frem
        /// </summary>
        private DateTime? VisOensketModtagelseAfAfregningDatoInputBox()
        {
            try
            {
                // The suggestion is today at midnight plus 20 days, rolling into the next month
                // when needed.
                var defaultDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                defaultDate = defaultDate.AddDays(20);
                var inputBoxArgs = new XtraInputBoxArgs
                {
                    Caption = @"Vælg ønsket dato for modtagelse af afregning",
                    Prompt = "Foreslået modtagelsesdato",
                    DefaultButtonIndex = 0,
                    DefaultResponse = string.Empty
                };
                var editor = new DateEdit
                {
                    Properties =
                    {
                        CalendarView = CalendarView.Default
                    }
                };
                editor.Properties.Mask.EditMask = "dd-MM-yyyy";
                inputBoxArgs.Editor = editor;
                inputBoxArgs.DefaultResponse = defaultDate;
                editor.EditValue = defaultDate;
                // If the box returns anything that is not a DateTime the cast throws, and the
                // catch turns that into null for the caller.
                var result = (DateTime)XtraInputBox.Show(inputBoxArgs);
                return result;
            }
            catch (Exception e)
            {
                // The exception message is shown, and null tells
                // IsOensketModtagelseAfAfregningValgt to stop approval.
                KonvUiToolbox.Dialogs.ErrorBox(e.Message, "Ønsket modtagelse af afregning ikke udfyldt");
                return null;
            }
        }

        private string VisOpgoerelsesMeddelelseInputBox()
        {
            try
            {
                var inputBoxArgs = new XtraInputBoxArgs
                {
                    Caption = @"Vælg opgørelsesmeddelelse",
                    Prompt = "Foreslået opgørelsesmeddelelse",
                    DefaultButtonIndex = 0,
                    DefaultResponse = string.Empty
                };
                var editor = new MemoEdit();
                inputBoxArgs.Editor = editor;

                // This writes the substituted text back into the settings object, so once a
                // placeholder is replaced it is gone for any later use of that object; each
                // RegnskabStatusForm gets its own freshly loaded settings.
                if (_systemSettings.OpgoerelsesMeddelelse.Contains("{FG.EfterBetalingsBelob}")) _systemSettings.OpgoerelsesMeddelelse = _systemSettings.OpgoerelsesMeddelelse.Replace("{FG.EfterBetalingsBelob}", _efterBetalingBelob == 0 ? "[INDTAST BELØB HER]" : _efterBetalingBelob.ToString());

                // Zero means the setting was missing or 0, and the text asks the user to type the
                // number instead.
                if (_systemSettings.OpgoerelsesMeddelelse.Contains("{FG.EfterBetalingsAntal}")) _systemSettings.OpgoerelsesMeddelelse = _systemSettings.OpgoerelsesMeddelelse.Replace("{FG.EfterBetalingsAntal}", _efterBetalingAntalMaaneder == 0 ? "[INDTAST ANTAL MÅNEDER HER]" : _efterBetalingAntalMaaneder.ToString());

                // The substituted text is both the default response and the editor's starting
                // value.
                inputBoxArgs.DefaultResponse = _systemSettings.OpgoerelsesMeddelelse;
                editor.EditValue = _systemSettings.OpgoerelsesMeddelelse;
                // A null result stays null here and is saved as DBNull.
                var result = (string)XtraInputBox.Show(inputBoxArgs);
                return result;
            }
            catch (Exception e)
            {
                KonvUiToolbox.Dialogs.ErrorBox(e.Message, "Ønsket opgørelsesmeddelelse ikke udfyldt");
                return string.Empty;
            }
        }

        private void ChkAlleRegnskabsInformationerVedlagt_CheckedChanged(object sender, EventArgs e)
        {
            // The model holds "J" or "N" for the checkbox, which SaveRegnskabStatus sends as is.
            _regnskabStatusModel.AlleRelevanteRegnskabsInformationerVedlagt = chkAlleRegnskabsInformationerVedlagt.Checked ? "J" : "N";
        }

        private void DtAfregningModtaget_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A value that cannot be converted leaves the model's earlier date unchanged,
                // because the exception is swallowed.
                if (sender is DateEdit) _regnskabStatusModel.AfregningModtaget = Convert.ToDateTime(dtAfregningModtaget.EditValue);
            }
            catch
            {
                //ignore
            }
        }

        private void BtnRedigerUdgift_Click(object sender, EventArgs e)
        {
            //get the selected row
            if (gridViewRegnskabOmkostninger.FocusedRowHandle < 0) return;
            // The selected row object is passed to the edit dialog, which receives the model as
            // well.
            var selectedRegnskabUdgift = (RegnskabUdgiftModel)gridViewRegnskabOmkostninger.GetRow(gridViewRegnskabOmkostninger.FocusedRowHandle);

            //edit the row and save changes
            var rediger = new RedigerRegnskabUdgift(_regnskabStatusModel, selectedRegnskabUdgift, _costType, _fuelType, _unitType);
            rediger.ShowDialog();

            // Re-read after the modal dialog closes, so the grid and the total show what the
            // database now holds.
            _regnskabStatusModel.RegnskabUdgifter = HentRegnskabUdgifter();
            gridControlRegnskabOmkostninger.DataSource = _regnskabStatusModel.RegnskabUdgifter;
            CalculateForbrugsUdgifterIalt();
            gridControlRegnskabOmkostninger.RefreshDataSource();
        }

        private void DtAfregningModtaget_Click(object sender, EventArgs e)
        {
            try
            {
                // Any other sender is ignored, and errors while setting up the editor are
                // swallowed.
                var dateEdit = sender as DateEdit;
                if (dateEdit != null)
                {
                    dateEdit.Properties.CalendarView = CalendarView.Default;
                    dateEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
                    // A click on the empty editor suggests the statement date; a chosen date stays.
                    if (_regnskabStatusModel.RegnskabDato.HasValue && string.IsNullOrWhiteSpace(dateEdit.EditValue?.ToString())) dateEdit.EditValue = _regnskabStatusModel.RegnskabDato.Value.ToString("dd-MM-yyyy");
                }
            }
            catch
            {
                //ignore
            }
        }

        private void ChkBruttoRegnskabJN_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "J" or "N" and sent with the approval update.
            _regnskabStatusModel.BruttoRegnskabJN = chkBruttoRegnskabJN.Checked ? "J" : "N";
        }

        private void RegnskabStatusForm_Shown(object sender, EventArgs e)
        {
            // Gives the grid keyboard focus once the form is first visible.
            gridViewRegnskabOmkostninger.Focus();
        }

        #endregion
    }
}
