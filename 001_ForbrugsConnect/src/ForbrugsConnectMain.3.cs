/*
 * Drives the ribbon actions for the accounting record focused in tileViewLayout and the accounting
 * status grid. The three data handlers share one order: validate the record, build the period
 * strings, confirm, show the wait form, run FensaRex.ExecuteFensaRex on a worker thread, close the
 * wait form, refresh the list, then fetch and show a status message for the run. EnableSyncButtons
 * sets which ribbon groups and buttons are enabled and visible, based on a supplier identifier
 * read from the database and on the Tag strings of those controls. The status page loads
 * RegnskabStatusModel rows from a stored procedure, tints each row by its approval date and lets
 * the user approve selected rows through a conditional UPDATE. ShowWaitForm and CloseWaitForm wrap
 * the shared SplashScreenManager wait form around the slow calls.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvToolbox;
using KonvUiToolbox;
using KonvBririZaToolbox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ForbrugsConnect
{
  public partial class ForbrugsConnectMain : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// Correction run for a chosen period with a user-picked due date. Unlike BtnHentData, it
    /// passes forfaldsDato and isKorrektion: true to ExecuteFensaRex. Validation happens in order,
    /// and each failed step returns before any data is fetched.
    /// </summary>
    private async void BtnKorrigerPeriode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      bool isFensaRexExecuteSucces = false;
      // GetFocusedRow returns an object. Only a focused RegnskabModel continues, and any other row
      // does nothing and shows no message.
      var c = tileViewLayout.GetFocusedRow();

      if (c is RegnskabModel regnskab)
      {
        try
        {
          if (!ValidateRegnskab(regnskab)) return;
          // The sense here is the reverse of the line above: true means stop, and the out strings
          // are set only when the call returns false.
          if (ValiderKorrigerPeriode(regnskab, out string fraDato, out string tilDato)) return;
          // Opens and closes its own wait form before the input box appears. A database exception
          // from it reaches the catch below.
          DateTime? foreslaaetOpkraevningDato = HentSenesteOpkraevningForEjendom(regnskab);
          DateTime? forfaldsDato = VisForfaldsDatoInputBox(foreslaaetOpkraevningDato);
          // Null comes back when no date was picked, and also when the input box threw. Either way
          // the run ends here without a message.
          if (forfaldsDato == null) return;
          if ((XtraMessageBox.Show($"Er du sikker på at du vil køre korrektionskørsel for perioden {GetDate(fraDato)} - {GetDate(tilDato)} med forfaldsdato {forfaldsDato:dd-MM-yyyy}?",
              $"Korrektionskørsel for {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo)) == DialogResult.No) return;

          ShowWaitForm($"Korrektionskørsel for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} indlæses");
          // ExecuteFensaRex runs off the UI thread so the wait form keeps painting. The result is
          // written to the captured local and read only after the await.
          await Task.Run(() =>
          {
            isFensaRexExecuteSucces = FensaRex.ExecuteFensaRex(regnskab, fraDato, tilDato, forfaldsDato: forfaldsDato, genIndlaesRegnskab: false, isKorrektion: true);
          });
          CloseWaitForm();
          // Runs whether or not the run succeeded, and before any status dialog.
          RefreshRegnskaber(sender: sender, e: e);

          // On false no message is shown, and the finally block only closes the wait form again.
          if (isFensaRexExecuteSucces)
          {
            SqlResultBesked besked = HentStatusForForFensaRexKorsel(regnskab);
            // A null status means the run produced no consumption readings for this record.
            if (besked == null)
            {
              Dialogs.WarningBox("Ingen forbrugsdata aflæst", "Information");
              return;
            }

            // Maps Niveau 0, 1 and 2 to a caption. Any other value, for example 3, leaves the
            // caption empty.
            var statusNiveau = String.Empty;
            if (besked.Niveau == 0) statusNiveau = "Information";
            if (besked.Niveau == 1) statusNiveau = "Advarsel";
            if (besked.Niveau == 2) statusNiveau = "Fejl";

            // Every level is shown through InformationBox, and only the caption tells the levels
            // apart.
            Dialogs.InformationBox(besked.Bemaerkning, statusNiveau);
            return;
          }


        }
        catch (Exception ex)
        {
          Dialogs.ErrorBox(ex.Message, "Fejl");
        }
        finally
        {
          CloseWaitForm();
        }

      }
    }

    /// <summary>
    /// Shows a modal input box with a date editor masked as dd-MM-yyyy, prefilled with the proposed
    /// date when there is one. Any exception, including one from the cast of the returned value, is
    /// swallowed and gives null.
    /// </summary>
    private static DateTime? VisForfaldsDatoInputBox(DateTime? foreslaaetOpkraevningDato)
    {
      DateTime? forfaldsDato = null;

      try
      {
        var args = new XtraInputBoxArgs
        {
          Caption = "Vælg forfaldsdato",
          Prompt = "Foreslået forfaldsdato",
          DefaultButtonIndex = 0,
          DefaultResponse = ""
        };
        // A DateEdit is used as the editor so the box returns a date value, which the cast at the
        // end unboxes into DateTime?.
        var calcEdit2 = new DateEdit() { Properties = { CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Default } };
        calcEdit2.Properties.Mask.EditMask = "dd-MM-yyyy";
        args.Editor = calcEdit2;
        if (foreslaaetOpkraevningDato != null)
        {
          // The proposal is set both as the box's default response and as the editor's current
          // value.
          args.DefaultResponse = foreslaaetOpkraevningDato.Value;
          calcEdit2.EditValue = foreslaaetOpkraevningDato.Value;
        }


        forfaldsDato = (DateTime?)XtraInputBox.Show(args);
      }
      catch
      {
        // ignored
      }

      return forfaldsDato;
    }

    /// <summary>
    /// Proposes a due date: one month after the latest collection recorded for this company,
    /// property and collection type, but never earlier than the first day of next month. For
    /// example, if the latest collection was two months ago, adding one month still falls before
    /// next month's first day, so the first day of next month is proposed. With no recorded
    /// collection, the first day of next month is proposed as well.
    /// </summary>
    private DateTime? HentSenesteOpkraevningForEjendom(RegnskabModel regnskab)
    {
      DateTime? foreslaaetOpkravningDato;
      try
      {
        // There is no catch here. The finally block closes the wait form and a database exception
        // passes on to the caller.
        ShowWaitForm("Henter seneste opkrævning");
        DateTime? senesteOpkravning = Program.DbContext.HentSenesteOpkreavningForEjendom(regnskab.SelskabNr, regnskab.EjendomNr, regnskab.OpkraevningsType);
        DateTime denneMaanedFoerste = DateTime.Today;
        // Moves today back to the first day of the current month, so the next line gives the first
        // day of next month.
        denneMaanedFoerste = new DateTime(denneMaanedFoerste.Year, denneMaanedFoerste.Month, 1);
        //Første dag i næste måned
        DateTime naesteMaaned = denneMaanedFoerste.AddMonths(1);

        if (senesteOpkravning != null)
        {
          // AddMonths clamps the day to the target month's length, so a collection on day 31
          // followed by a 30-day month gives day 30.
          foreslaaetOpkravningDato = senesteOpkravning.Value.AddMonths(1);
          // Keeps the later of the two dates.
          if (naesteMaaned > (DateTime)foreslaaetOpkravningDato) foreslaaetOpkravningDato = naesteMaaned;
        }
        else
        {
          foreslaaetOpkravningDato = naesteMaaned;
        }


      }
      finally
      {
        CloseWaitForm();
      }

      return foreslaaetOpkravningDato;
    }


    /// <summary>
    /// Returns true when the caller must stop, the reverse of ValidateRegnskab. An error or warning
    /// has already been shown by then. On false, fraDato and tilDato hold the UTC-tagged strings
    /// that FensaRex.ExecuteFensaRex expects.
    /// </summary>
    private bool ValiderKorrigerPeriode(RegnskabModel regnskab, out string fraDato, out string tilDato)
    {
      // C# requires both out values to be assigned on every return path, including the early error
      // returns.
      fraDato = null;
      tilDato = null;

      // A null control or a null EditValue counts as an empty field, the same as blank text.
      if (string.IsNullOrWhiteSpace(txtPeriodeFra?.EditValue?.ToString()) ||
          string.IsNullOrWhiteSpace(txtPeriodeTil?.EditValue?.ToString()))
      {
        Dialogs.ErrorBox("Fra dato & Til dato skal være udfyldt", "Fejl");
        return true;
      }

      // TryParse results are not checked. Text that fails to parse leaves DateTime.MinValue, which
      // the range check below rejects: a bad from date is before RegnskabStart, a bad to date
      // before the from date.
      DateTime.TryParse(txtPeriodeFra.EditValue.ToString(), out DateTime valgtFraDato);
      DateTime.TryParse(txtPeriodeTil.EditValue.ToString(), out DateTime valgtTilDato);

      // The to date must lie between the from date and the end of the accounting year.
      if (valgtFraDato < regnskab.RegnskabStart || valgtFraDato > regnskab.RegnskabSlut ||
          valgtTilDato > regnskab.RegnskabSlut || valgtTilDato < valgtFraDato)
      {
        Dialogs.WarningBox(
          $"Den valgte periode skal være mellem {regnskab.RegnskabStart:d} - {regnskab.RegnskabSlut:d}", "Fejl");
        return true;
      }

      // When the parsed value has an unspecified Kind, the "o" format writes no offset, and the
      // appended Z marks the text as UTC, as in T00:00:00.0000000Z.
      fraDato = valgtFraDato.ToString("o") + "Z";
      tilDato = valgtTilDato.ToString("o") + "Z";
      return false;
    }

    /// <summary>
    /// Same validation and run as the correction, but with no due date and with skalSyncStreng:
    /// false. An exception closes the wait form before its error is shown.
    /// </summary>
    private async void BtnHentData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      bool isFensaRexExecuteSucces = false;
      var c = tileViewLayout.GetFocusedRow();

      if (c is RegnskabModel regnskab)
      {
        try
        {
          // Same validation order as the correction run, without the due date prompt.
          if (!ValidateRegnskab(regnskab)) return;
          if (ValiderKorrigerPeriode(regnskab, out string fraDato, out string tilDato)) return;

          if ((XtraMessageBox.Show("Er du sikker på at du vil hente forbrugsdata for perioden " +
                                   GetDate(fraDato) + " - " + GetDate(tilDato) + "?",
                $"Hent data for {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo)) == DialogResult
                .No) return;

          ShowWaitForm($"Forbrugsdata for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} indlæses");
          // The run happens on a worker thread and the flag is read only after the await, as in
          // the correction handler.
          await Task.Run(() =>
          {
            // Null forfaldsDato and isKorrektion false are what separate this fetch from the
            // correction run.
            isFensaRexExecuteSucces = FensaRex.ExecuteFensaRex(regnskab, fraDato, tilDato, forfaldsDato: null, genIndlaesRegnskab: false, isKorrektion: false);
          });
          CloseWaitForm();
          RefreshRegnskaber(sender: sender, e: e);

          if (isFensaRexExecuteSucces)
          {
            SqlResultBesked besked = HentStatusForForFensaRexKorsel(regnskab);
            // An empty result is shown as information here, whereas the correction handler shows a
            // warning.
            if (besked == null)
            {
              Dialogs.InformationBox("Ingen forbrugsdata aflæst", "Information");
              return;
            }

            var statusNiveau = String.Empty;
            if (besked.Niveau == 0) statusNiveau = "Information";
            if (besked.Niveau == 1) statusNiveau = "Advarsel";
            if (besked.Niveau == 2) statusNiveau = "Fejl";

            Dialogs.InformationBox(besked.Bemaerkning, statusNiveau);
          }
        }
        catch (Exception ex)
        {
          // This handler has no finally block, so the catch itself closes the wait form before
          // showing the error.
          CloseWaitForm();
          Dialogs.ErrorBox(ex.Message, "Fejl");
        }
      }
    }

    /// <summary>
    /// Enables the year-end close and year correction buttons together, based on
    /// KanRegnskabAfsluttes for the focused record. Database errors are shown in a message box and
    /// leave both buttons as they were.
    /// </summary>
    private void EnableButtonsOnAarsRegnskab()
    {
      try
      {
        var c = tileViewLayout.GetFocusedRow();

        if (c is RegnskabModel regnskab)
        {
          bool kanAfsluttes = Program.DbContext.KanRegnskabAfsluttes(regnskab.AcRegnskabEjdId);
          if (kanAfsluttes == false)
          {
            BtnAfslutRegnskab.Enabled = false;
            BtnKorrigerAar.Enabled = false;
          }
          else
          {
            BtnAfslutRegnskab.Enabled = true;
            BtnKorrigerAar.Enabled = true;
          }
        }
      }
      catch (Exception exception)
      {
        XtraMessageBox.Show(exception.Message, "Fejl");
      }
    }


    /// <summary>
    /// Opens the supplier API key dialog for the EjendomModel focused in ejendomGridControl. The
    /// main view is checked as a GridView and then, separately, as a LayoutView, because
    /// GetFocusedRow is read from whichever view type is active.
    /// </summary>
    private void BtnEjendomApiKey_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DevExpress.XtraGrid.Views.Base.BaseView baseView = ejendomGridControl.MainView;
      LeverandoerApiKeyForm apiKeyForm;
      if (baseView is GridView gridView)
      {
        var ejendom = gridView.GetFocusedRow() as EjendomModel;
        if (ejendom != null)
        {
          apiKeyForm = new LeverandoerApiKeyForm(ejendom);
          apiKeyForm.Text = "Opret API til Ejendom " + ejendom.EjendomStreng;
          // ShowDialog is modal and blocks this handler until the dialog closes.
          apiKeyForm.ShowDialog();
        }
      }

      DevExpress.XtraGrid.Views.Layout.LayoutView layoutView = baseView as DevExpress.XtraGrid.Views.Layout.LayoutView;
      if (layoutView != null)
      {
        var ejendom = layoutView.GetFocusedRow() as EjendomModel;
        if (ejendom != null)
        {
          apiKeyForm = new LeverandoerApiKeyForm(ejendom);
          apiKeyForm.Text = "Opret API til Ejendom " + ejendom.EjendomStreng;
          apiKeyForm.ShowDialog();
        }
      }
    }


    /// <summary>
    /// Sends on-account data for the whole accounting year, from RegnskabStart to RegnskabSlut,
    /// rather than the period typed in the date fields. An exception is shown as an error, and the
    /// finally block ensures the wait form is closed.
    /// </summary>
    private async void BtnSendData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      try
      {
        bool isFensaRexExecuteSucces = false;
        var c = tileViewLayout.GetFocusedRow();

        if (c is RegnskabModel regnskab)
        {
          // No date fields are read. The period comes only from the record.
          if (!ValidateRegnskab(regnskab)) return;

          // Uses the same UTC-tagged format that ValiderKorrigerPeriode produces for the typed
          // period.
          var fraDato = regnskab.RegnskabStart.ToString("o") + "Z";
          var tilDato = regnskab.RegnskabSlut.ToString("o") + "Z";

          if ((XtraMessageBox.Show("Vil du sende aconto data for denne ejendom ?",
                $"Synkronisering af {regnskab.SelskabNr}-{regnskab.EjendomNr}", MessageBoxButtons.YesNo)) ==
              DialogResult.No) return;

          ShowWaitForm($"Overfører aconto betalinger for {regnskab.SelskabNr}-{regnskab.EjendomNr} {regnskab.Navn} ");
          await Task.Run(() =>
          {
            isFensaRexExecuteSucces = FensaRex.ExecuteFensaRex(regnskab, fraDato, tilDato, forfaldsDato: null, genIndlaesRegnskab: false, isKorrektion: false);
          });
          // CloseWaitForm also runs in the catch and finally blocks, so it can be called more than
          // once in one click.
          CloseWaitForm();
          RefreshRegnskaber(sender: sender, e: e);

          if (isFensaRexExecuteSucces)
          {
            SqlResultBesked besked = HentStatusForForFensaRexKorsel(regnskab);
            // A null status shows nothing here, unlike the fetch and correction handlers.
            if (besked != null)
            {
              var statusNiveau = String.Empty;
              if (besked.Niveau == 0) statusNiveau = "Information";
              if (besked.Niveau == 1) statusNiveau = "Advarsel";
              if (besked.Niveau == 2) statusNiveau = "Fejl";

              Dialogs.InformationBox(besked.Bemaerkning, statusNiveau);
            }
          }
        }
      }
      catch (Exception ex)
      {
        CloseWaitForm();
        Dialogs.ErrorBox(ex.Message, "Fejl");
      }
      finally
      {
        CloseWaitForm();
      }
    }

    /// <summary>
    /// Sets the controls of the focused record in three passes, in this order: enable or disable
    /// all of them depending on whether a supplier identifier exists, show or hide groups and
    /// buttons by matching their Tag, and finally disable three actions on a closed record. The
    /// last pass runs after the enabling, so a closed record with an identifier still has
    /// BtnHentData enabled but BtnSendData disabled.
    /// </summary>
    private void EnableSyncButtons()
    {
      var c = tileViewLayout.GetFocusedRow();
      if (c is RegnskabModel regnskab)
      {
        // Read from the database on every call, keyed by AcRegnskabEjdId.
        var kendeTegn = Program.DbContext.GetLeverandoerKendeTegn(regnskab.AcRegnskabEjdId);
        if (String.IsNullOrWhiteSpace(kendeTegn))
        {
          btnGenindlaesForrigeMaaned.Enabled = false;
          BtnHentData.Enabled = false;
          BtnKorrigerPeriode.Enabled = false;
          txtPeriodeFra.Enabled = false;
          txtPeriodeTil.Enabled = false;
          BtnKorrigerAar.Enabled = false;
          BtnAfslutRegnskab.Enabled = false;
          BtnSendData.Enabled = false;
          btnGenindlaesRegnskab.Enabled = false;
          BtnOmregnForbrugsRegnskab.Enabled = false;
          BtnAktiverForbrugsSted.Enabled = false;
          BtnKorrigerAar.Enabled = false;
          BtnAfslutRegnskab.Enabled = false;
        }
        else
        {
          btnGenindlaesForrigeMaaned.Enabled = true;
          BtnHentData.Enabled = true;
          BtnKorrigerPeriode.Enabled = true;
          txtPeriodeFra.Enabled = true;
          txtPeriodeTil.Enabled = true;
          BtnKorrigerAar.Enabled = true;
          BtnAfslutRegnskab.Enabled = true;
          BtnSendData.Enabled = true;
          btnGenindlaesRegnskab.Enabled = true;
          BtnOmregnForbrugsRegnskab.Enabled = true;
          BtnAktiverForbrugsSted.Enabled = true;
          BtnKorrigerAar.Enabled = true;
          BtnAfslutRegnskab.Enabled = true;
        }

        // Only a non-empty identifier reaches the Tag checks. Every Tag.ToString() call assumes a
        // Tag is set on that group or button.
        if (!String.IsNullOrWhiteSpace(kendeTegn))
        {
          // Contains is a case-sensitive substring test, so a Tag of "AB;CD" shows the group for
          // the identifier "CD".
          ribbonPageGroupSynkronisering.Visible = ribbonPageGroupSynkronisering.Tag.ToString().Contains(kendeTegn);
          ribbonPageGroupKorrektion.Visible = ribbonPageGroupKorrektion.Tag.ToString().Contains(kendeTegn);
          ribbonPageGroupAarsRegnskab.Visible = ribbonPageGroupAarsRegnskab.Tag.ToString().Contains(kendeTegn);

          ribbonPageGroupSynkroniser.Visible = ribbonPageGroupSynkroniser.Tag.ToString().Contains(kendeTegn);
          // The button Visibility values are updated only while this group is visible. Otherwise
          // they keep their earlier values.
          if (ribbonPageGroupSynkroniser.Visible)
          {
            BtnSendData.Visibility = BtnSendData.Tag.ToString().Contains(kendeTegn)
              ? DevExpress.XtraBars.BarItemVisibility.Always
              : DevExpress.XtraBars.BarItemVisibility.Never;
            btnGenindlaesRegnskab.Visibility = btnGenindlaesRegnskab.Tag.ToString().Contains(kendeTegn)
              ? DevExpress.XtraBars.BarItemVisibility.Always
              : DevExpress.XtraBars.BarItemVisibility.Never;

            BtnOmregnForbrugsRegnskab.Visibility = BtnOmregnForbrugsRegnskab.Tag.ToString().Contains(kendeTegn)
              ? DevExpress.XtraBars.BarItemVisibility.Always
              : DevExpress.XtraBars.BarItemVisibility.Never;

            ribbonPageGroupSynkroniser.AllowTextClipping = false;
          }
        }

        // A set close date disables reload, recalculation and send, whatever the passes above
        // decided.
        if (regnskab.AfsluttetDato != null)
        {
          btnGenindlaesRegnskab.Enabled = false;
          BtnOmregnForbrugsRegnskab.Enabled = false;
          BtnSendData.Enabled = false;
        }
      }
    }

    private void TileControlLayout_FocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
    {
      // Recomputes button states whenever the grid control's focused view changes.
      EnableSyncButtons();
    }

    private void RibbonControlRegnskabStatus_SelectedPageChanged(object sender, EventArgs e)
    {
      // Selecting the status page swaps in the status grid. Any other page restores the property
      // grid and split container and hides the status grid.
      if (sender is DevExpress.XtraBars.Ribbon.RibbonControl rc && rc.SelectedPage == ribbonPageRegnskabStatus)
      {
        try
        {
          HentRegnskabStatus();
        }
        catch (Exception exception)
        {
          Dialogs.ErrorBox(exception.Message, "Fejl");
        }
      }
      else
      {
        ejendomGridControl.Visible = true;
        ejendomGridControl.Dock = DockStyle.Fill;
        splitContainerControl1.Visible = true;
        gridControlRegnskabStatus.Visible = false;
      }
    }

    private void HentRegnskabStatus()
    {
      ejendomGridControl.Visible = false;
      splitContainerControl1.Visible = false;

      // The radio group's value becomes the @VisOpsaetningUdfyldt filter. Convert.ToInt32 turns a
      // null object into 0.
      var opsaetningUdfyldt = Convert.ToInt32(RegnskabStatusVisOpsaetningRadioGroup.EditValue);
      List<KeyValuePair<string, object>> sqlParameters =
        new List<KeyValuePair<string, object>>
        {
          new KeyValuePair<string, object>("@VisOpsaetningUdfyldt", opsaetningUdfyldt)
        };

      var data = Program.DbContext.ExecuteStoredProcedure<RegnskabStatusModel>(
        DbName.HentRegnskabStatusStoredProcedureName, sqlParameters);
      // The procedure result is bound directly. The status grid is then shown and docked to fill
      // the space freed by the hidden controls.
      gridControlRegnskabStatus.DataSource = data;
      gridControlRegnskabStatus.Visible = true;
      gridControlRegnskabStatus.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Asks for confirmation and approves each selected status row separately. Each row gets its
    /// own question and its own database update.
    /// </summary>
    private void RepoBtnGodkendRegnskab_Click(object sender, EventArgs e)
    {
      if (sender is DevExpress.XtraEditors.ButtonEdit editor)
      {
        int[] selectedRowHandles = this.gridViewRegnskabStatus.GetSelectedRows();
        foreach (var item in selectedRowHandles)
        {
          // Negative handles belong to group rows, not data rows, so they are skipped.
          if (item < 0) continue;
          var regnskabsStatus = (RegnskabStatusModel)gridViewRegnskabStatus.GetRow(item);
          StringBuilder sb = new StringBuilder();
          sb.AppendLine("Er du sikker på at du vil godkende regnskabet ?");
          sb.AppendLine($"Aconto betalt: {regnskabsStatus.BelobBetalt}");
          sb.AppendLine($"ForbrugsEnheder: {regnskabsStatus.ForbrugsEnheder}");
          sb.AppendLine($"Forbrugsudgifter : {regnskabsStatus.BelobForbrugt}");
          if (Dialogs.QuestionBox(sb.ToString(), "Godkend " + regnskabsStatus.RegnskabNavn,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            string userName = Environment.UserName.ToUpper();
            // Keeps only the part after the last slash or backslash, so "DOMAIN\USER" becomes
            // "USER".
            userName = userName.Split(new char[] { '/', '\\' }).Last();
            List<SqlParameter> sqlParameters = new List<SqlParameter>
                    {
                        new SqlParameter("@AcRegnskabEjdId",regnskabsStatus.AcRegnskabEjdId),
                        new SqlParameter("@DSForbrugLeverandoerId",regnskabsStatus.DsForbrugLeverandoerId),
                        new SqlParameter("@AcontoBetalt",regnskabsStatus.BelobBetalt),
                        new SqlParameter("@ForbrugsUdgifter",regnskabsStatus.BelobForbrugt),
                        new SqlParameter("@ACRegnskabStatus","Godkendt"),
                        new SqlParameter("@GodkendtDato",DateTime.Now),
                        new SqlParameter("@GodkendtAf", userName),
                        new SqlParameter("@AfregningModtaget", (regnskabsStatus.AfregningModtaget == null)?(object)DBNull.Value : regnskabsStatus.AfregningModtaget)
                    };

            StringBuilder sql = new StringBuilder();
            // The UPDATE runs only when the record and supplier pair already exists. No row is
            // inserted when it does not.
            sql.AppendLine("IF EXISTS (SELECT 1 FROM DSForbrugLeverandoerACRegnskabEjd WHERE AcRegnskabEjdId = @AcRegnskabEjdId AND DSForbrugLeverandoerId = @DSForbrugLeverandoerId)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("\tUPDATE DSForbrugLeverandoerACRegnskabEjd");
            sql.AppendLine("\tSET AcontoBetalt  = @AcontoBetalt");
            sql.AppendLine("\t,ForbrugsUdgifter = @ForbrugsUdgifter ");
            sql.AppendLine("\t,ACRegnskabStatus = @ACRegnskabStatus ");
            sql.AppendLine("\t,GodkendtDato = @GodkendtDato ");
            sql.AppendLine("\t,GodkendtAf = @GodkendtAf ");
            sql.AppendLine("\t,AfregningModtaget = @AfregningModtaget ");
            sql.AppendLine("\tWHERE AcRegnskabEjdId = @AcRegnskabEjdId ");
            sql.AppendLine("\tAND DSForbrugLeverandoerId = @DSForbrugLeverandoerId");
            sql.AppendLine("END");

            int noOfRowsUpdated = Program.DbContext.ExecuteSql(sql.ToString(), sqlParameters);
            // A count of zero or less is reported as a failed approval.
            if (noOfRowsUpdated > 0)
            {
              Dialogs.InformationBox("Regnskab er godkendt", "Information");
              // Reloads the list for whichever of the two checkboxes is ticked. With neither
              // ticked, nothing is reloaded.
              if (chkMineRegnskaber.Checked)
                HentMineRegnskaber();
              else if (chkAlleRegnskaber.Checked)
                HentAlleRegnskaber();

            }
            else
            {
              Dialogs.ErrorBox("Regnskabet kunne ikke godkendes", "Fejl");
            }
          }
        }
      }
    }

    private void GridViewRegnskabStatus_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
    {
      GridView view = sender as GridView;
      // Negative handles are group and special rows, which keep their default colour.
      if (e.RowHandle < 0) return;
      string godkendtDato = view?.GetRowCellDisplayText(e.RowHandle, view.Columns["GodkendtDato"]);
      // Every cell in the row gets the same colour, decided by the GodkendtDato text: pink for
      // empty, green once set, both at alpha 60 so the cell text stays readable.
      e.Appearance.BackColor = Color.FromArgb(60, String.IsNullOrWhiteSpace(godkendtDato) ? Color.LightPink : Color.MediumSeaGreen);
    }

    private void ShowWaitForm(string description)
    {
      // The last argument is throwExceptionIfAlreadyOpened, set to false so that a second call
      // while the form is open does not throw. The description, caption and size are then set on
      // the shared default manager.
      DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(MainWaitForm), true, true, false);
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(description);
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Vent venligst...");
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(MainWaitForm.WaitFormCommand.UpdateSize, this.Bounds);
    }

    private void CloseWaitForm()
    {
      // The argument is throwExceptionIfAlreadyClosed, set to false so that the repeated closes in
      // the handlers' catch and finally blocks do not throw.
      DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
    }

    private void GridViewRegnskabStatus_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
      // Ignore suppresses the grid's error message for an invalid row in the status view.
      e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
    }

    private void RegnskabStatusVisOpsaetningRadioGroup_EditValueChanged(object sender, EventArgs e)
    {
      // Reloads only once the radio group has a value, using the same checkbox choice as the
      // approval handler.
      if (RegnskabStatusVisOpsaetningRadioGroup?.EditValue != null)
      {
        try
        {
          if (chkMineRegnskaber.Checked)
            HentMineRegnskaber();
          else if (chkAlleRegnskaber.Checked)
            HentAlleRegnskaber();
        }
        catch (Exception exception)
        {
          Dialogs.ErrorBox(exception.Message, "Fejl");
        }
      }
    }

    /// <summary>
    /// Runs the same stored procedure query as HentRegnskabStatus, behind a wait form. It replaces
    /// only the grid's data and leaves control visibility and docking unchanged.
    /// </summary>
    private void HentAlleRegnskaber()
    {
      try
      {
        var opsaetningUdfyldt = Convert.ToInt32(RegnskabStatusVisOpsaetningRadioGroup.EditValue);
        List<KeyValuePair<string, object>> sqlParameters =
          new List<KeyValuePair<string, object>>
          {
            new KeyValuePair<string, object>("@VisOpsaetningUdfyldt", opsaetningUdfyldt)
          };

        ShowWaitForm("Regnskaber indlæses");
        var data = Program.DbContext.ExecuteStoredProcedure<RegnskabStatusModel>(
          DbName.HentRegnskabStatusStoredProcedureName, sqlParameters);

        gridControlRegnskabStatus.DataSource = data;

      }
      catch (Exception exception)
      {

        // Closed here before the error dialog so the dialog is not hidden behind the wait form.
        // The finally block closes it again.
        CloseWaitForm();
        Dialogs.ErrorBox(exception.Message, "Fejl");
      }
      finally
      {
        CloseWaitForm();
      }

    }
  }

}
