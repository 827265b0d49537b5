/*
 * Loads and refreshes the consumption-account lists in this ribbon form and runs actions on the
 * selected account. The user's own accounts come from a stored procedure and are bound to the
 * status grid. Paired "mine/all" ribbon checks for accounts and properties behave like radio
 * buttons. Reload and recalculation call FensaRex on a background task behind a wait form, refresh
 * the lists, then show the stored status message. Double-clicks open a status form that gets the
 * cost, fuel and unit types chosen by the supplier letter, and closing the form asks for
 * confirmation.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization.Templates;
using ForbrugsConnectDAL;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.CostTypes;
using ForbrugsConnectDAL.Model.CostTypes.Ista;
using ForbrugsConnectDAL.Model.CostTypes.Wisehome;
using ForbrugsConnectDbSetup;
using KonvToolbox;
using KonvUiToolbox;
using KonvBririZaToolbox;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ForbrugsConnect
{
    public partial class ForbrugsConnectMain : RibbonForm
    {
        private void HentMineRegnskaber()
        {
            // Without loaded system settings the call returns at once, and the grid keeps whatever
            // it showed before.
            if (_systemSettings == null)
                return;

            try
            {
                ShowWaitForm("Mine regnskaber indlæses");

                string userid = System.Environment.UserName;
                userid = userid.Split('/', '\\').Last();
                // The selected value of the radio group becomes the integer @VisOpsaetningUdfyldt
                // flag sent to the procedure.
                int visOpsaetning = Convert.ToInt32(RegnskabStatusVisOpsaetningRadioGroup.EditValue);

                // The parameter names must match those the stored procedure declares, or the call
                // fails and lands in the catch block.
                List<KeyValuePair<string, object>> parametre = new List<KeyValuePair<string, object>>
                {
                    new("@Bruger", userid),
                    new("@Funktion",_systemSettings.Funktion),
                    new("@VisOpsaetningUdfyldt", visOpsaetning)
                };

                // hent regnskaber ud
                var regnskaber = Program.DbContext.ExecuteStoredProcedure<RegnskabStatusModel>(DbName.HentMineRegnskaberStoredProcedureName, parametre);
                // Binding replaces the grid's previous data source with the new result list.
                gridControlRegnskabStatus.DataSource = regnskaber;
            }
            catch (Exception ex)
            {
                CloseWaitForm();
                // The exception is not rethrown. The user only sees its message, and the grid
                // keeps its earlier data.
                Dialogs.ErrorBox(ex.Message, "Fejl");
            }
            finally
            {
                // Runs on every path, so the wait form opened above never stays up.
                CloseWaitForm();
            }
        }

        #region Events

        private void ChkAlleRegnskaber_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (chkAlleRegnskaber.Checked)
            {
                // Clearing the other check raises its handler, which does nothing because that
                // check is now unchecked. This avoids a loop. Unchecking the active check loads
                // nothing and leaves neither checked.
                chkMineRegnskaber.Checked = false;
                HentAlleRegnskaber();
            }
        }

        private void ChkMineRegnskaber_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (chkMineRegnskaber.Checked)
            {
                chkAlleRegnskaber.Checked = false;
                HentMineRegnskaber();
            }
        }

        #region Logik Knapper

        /// <summary>
        /// Kører standard genindlæsning og giver besked til forbruger om hvad der er gået galt ud fra Status
        /// </summary>
        private async void BtnGenindlaesRegnskab_ItemClick(object? sender, ItemClickEventArgs? e)
        {
            try
            {
                // Set inside the Task.Run lambda and read after the await, so the UI thread sees
                // the background result.
                bool isFensaRexExecuteSucces = false;
                // If the focused tile is not a RegnskabModel, the handler ends silently, with no
                // message.
                var obj = tileViewLayout.GetFocusedRow();

                if (obj is RegnskabModel regnskab)
                {
                    if (ValidateRegnskab(regnskab))
                    {
                        // Reloading is only allowed once the account has a received date. Without
                        // one, the user is warned and nothing runs.
                        if (!regnskab.RegnskabModtagetDato.HasValue)
                        {
                            Dialogs.WarningBox("Regnskabet skal være modtaget for at kunne køre en genindlæsning", "");
                            return;
                        }

                        // With Yes/No buttons, any result other than No means Yes.
                        if (XtraMessageBox.Show("Er du sikker på at du vil genindlæse forbrugsregnskabet ?", $"Genindlæs regnskab for {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo) != DialogResult.No)
                        {
                            ShowWaitForm($"Forbrugsregnskab for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} genindlæses");
                            await Task.Run(() =>
                            {
                                // The "o" format gives round-trip ISO 8601 text, and a "Z" suffix
                                // is appended before each boundary goes to GetDate. The final
                                // argument is true, and the one before it is null.
                                isFensaRexExecuteSucces = FensaRex.ExecuteFensaRex(regnskab, GetDate(regnskab.RegnskabStart.ToString("o") + "Z"), GetDate(regnskab.RegnskabSlut.ToString("o") + "Z"), null, true);
                            });
                            // The wait form closes before the refresh and the dialogs. The finally
                            // block closes it again if an exception skips this line.
                            CloseWaitForm();
                            // The lists are refreshed whether or not FensaRex succeeded. The
                            // status message is only shown on success.
                            RefreshRegnskaber(sender, e);
                            if (isFensaRexExecuteSucces)
                            {
                                SqlResultBesked? besked = HentStatusForForFensaRexKorsel(regnskab);
                                if (besked is not null)
                                {
                                    string statusNiveau = string.Empty;
                                    // Levels 0, 1 and 2 map to the captions Information, Advarsel
                                    // and Fejl. Any other level leaves the caption empty. Every
                                    // level is shown in an information box.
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
                                    Dialogs.InformationBox("Genindlæsning gennemført", "Information");
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Also covers the early return and any exception. No catch exists here, so
                // exceptions still leave this async void handler.
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Kører omregning af regnskabet ved at annullere kørsel i Pit og Godkendelsestatus frem til Dac
        /// </summary>
        private async void BtnOmregnForbrugsRegnskab_ItemClick(object sender, ItemClickEventArgs e)
        {
            var obj = tileViewLayout.GetFocusedRow();
            if (obj is RegnskabModel regnskab)
            {
                // The supplier name is derived from the account's KendeTegn and used only in the
                // confirmation text.
                string leverandoer = LeverandoerHelper.HentLeverandoerNavn(regnskab.KendeTegn);
                // Both confirmations must return OK. Cancel on either one skips the recalculation
                // entirely.
                if (Dialogs.QuestionBox("Du skal først aftale med " + leverandoer + ", at de åbner op for modtagelse af regnskabsdata." + System.Environment.NewLine + System.Environment.NewLine + "Har du en aftale med " + leverandoer + " om dette ?", "Kør omregning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    if (Dialogs.QuestionBox("Er du sikker på at du vil annullere regnskabet ?" + System.Environment.NewLine + "Du skal godkende regnskabet igen!", "Kør genberegning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        try
                        {
                            bool isFensaRexExecuteSucces = false;
                            // Unlike the reload, validation runs only after the user has confirmed
                            // both dialogs.
                            if (ValidateRegnskab(regnskab))
                            {                                
                                ShowWaitForm($"Forbrugsregnskab for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} gøres klar til en omregning ved næste kørsel");
                                await Task.Run(() =>
                                {
                                    // Only the account is passed; no period dates are computed for
                                    // a recalculation.
                                    isFensaRexExecuteSucces = FensaRex.ExecuteFensaRexOmregnRegnskab(regnskab);
                                });
                                CloseWaitForm();
                                RefreshRegnskaber(sender, e);
                                if (isFensaRexExecuteSucces)
                                {
                                    // Same status lookup and level-to-caption mapping as the
                                    // reload, used after a successful reset.
                                    SqlResultBesked? besked = HentStatusForForFensaRexKorsel(regnskab);
                                    if (besked is not null)
                                    {
                                        string statusNiveau = string.Empty;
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
                                        Dialogs.InformationBox("Nulstilling af regnskab gennemført,", "Information");
                                    }
                                }
                            }
                        }
                        finally
                        {
                            CloseWaitForm();
                        }
                    }
            }
        }

        private void ChkMineEjendomme_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Same radio-like pairing as the account checks: only a check becoming checked
            // triggers a load.
            if (chkMineEjendomme.Checked == true)
            {
                chkAlleEjendomme.Checked = false;
                BtnMineEjendomme();
            }
        }

        private void ChkAlleEjendomme_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (chkAlleEjendomme.Checked == true)
            {
                chkMineEjendomme.Checked = false;
                BtnHentAlleEjendomme();
            }
        }


        private void BtnAktiverForbrugsSted_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A focused row that is not a RegnskabModel, including no selection, gives the "not
            // found" warning.
            if (tileViewLayout.GetFocusedRow() is RegnskabModel regnskab)
            {
                // A supplier id above zero is treated as an activated account. Zero or negative
                // asks the user to activate it first.
                if (regnskab.LeverandoerId > 0)
                {
                    var form = new AktiverForbrugSted(regnskab)
                    {
                        Text = $"Aktiver forbrugssted på {regnskab.SelskabNr}-{regnskab.EjendomNr}"
                    };
                    // Shown modally, and no list refresh follows when it closes.
                    form.ShowDialog();

                }
                else
                {
                    Dialogs.WarningBox("Regnskabet skal aktiveres først", "");
                }
            }
            else
            {
                Dialogs.WarningBox("Forbrugssted blev ikke fundet", "Advarsel");
            }
        }

        #endregion Logik Knapper



        /// <summary>
        /// Når man dobbelt klikker på et regnskab åbner det den respektive forbrugssted formular
        /// </summary>
        private void GridViewRegnskabStatus_DoubleClick(object sender, EventArgs e)
        {
            // Uses the status grid's focused row, not the tile view the button handlers use.
            if (gridViewRegnskabStatus.GetFocusedRow() is RegnskabStatusModel model)
            {

                ICostType costType;
                IFuelType fuelType;
                IUnitType unitType;
                // "I" and any unmatched letter, including null, pick the Ista types. Only "W"
                // picks Wisehome.
                switch (model.KendeTegn)
                {
                    case "I":
                        costType = new IstaCostType();
                        fuelType = new IstaFuelType();
                        unitType = new IstaQuantityUnitType();
                        break;
                    case "W":
                        costType = new WisehomeCostType();
                        fuelType = new WisehomeFuelType();
                        unitType = new WisehomeQuantityUnitType();
                        break;
                    default: //Standardvalg er Ista
                        costType = new IstaCostType();
                        fuelType = new IstaFuelType();
                        unitType = new IstaQuantityUnitType();
                        break;
                }

                // Settings are loaded anew for each form opened, so the form gets the current
                // values.
                var form = new RegnskabStatusForm(model, costType, fuelType, unitType, _settingsLoader.Load());

                var result = form.ShowDialog();
                // The status list is reloaded after the dialog closes, whatever result it
                // returned.
                HentRegnskabStatus();

                return;
            }
        }

        #endregion Events

        /// <summary>
        /// Sikre en besked når der klikkes på ForbrugsConnect Knappen oppe i højre hjørne
        /// </summary>
        private void ForbrugsConnectMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel is true unless OK is chosen, so Cancel or dismissing the box keeps the form
            // open. This applies to every close that raises FormClosing.
            e.Cancel = Dialogs.QuestionBox("Er du sikker på at du vil lukke ForbrugsConnect ?", "Luk ForbrugsConnect", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. Finalizer calls go
            // straight to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
