/*
 * Collects one expense record for an accounting status and stores it through Program.DbContext.
 * The constructor fills the lookup editors from the injected type providers and from the chart of
 * accounts for the status's company and property. It also seeds the model with the status id.
 * VisUdgift copies the model into the editors. BtnGem_Click runs the other way: it checks the
 * required fields, parses amounts in the current culture, enforces the primary-expense rule,
 * saves, then writes the returned id back onto the model and closes.
 */
using System;
using System.Globalization;
using DevExpress.XtraEditors;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.CostTypes;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    /// <summary>
    /// One expense line of an account: the cost, fuel and unit lists come from the supplier's
    /// types, the accounts from the property's chart of accounts. Saving refuses empty required
    /// fields and a second primary expense on the same account.
    /// </summary>
    public partial class AddRegnskabUdgift : XtraForm
    {
        /// <summary>
        /// The model is shared by the dialog's methods: VisUdgift reads it, and BtnGem_Click fills
        /// it from the editors and then saves it.
        /// </summary>
        protected RegnskabUdgiftModel Udgift;

        public AddRegnskabUdgift(RegnskabStatusModel regnskabStatus, ICostType costType, IFuelType fuelType, IUnitType unitType)
        {
            InitializeComponent();
            Udgift = new RegnskabUdgiftModel { DsForbrugLeverandoerAcRegnskabEjdId = regnskabStatus.DsForbrugLeverandoerAcRegnskabEjdId };
            lkpOmkostningsType.Properties.DataSource = costType.GetCostTypes();
            lkpBraendselsType.Properties.DataSource = fuelType.GetFuelTypes();
            lkpEnhedsType.Properties.DataSource = unitType.GetUnitTypes();
            lkpKonto.Properties.DataSource = Program.DbContext.HentFinKtoPlanArter(regnskabStatus.SelskabNr, regnskabStatus.EjendomNr);
            // The account editor's EditValue is the row's Art value, while the user sees
            // KontoTekst, so Udgift.Konto receives the Art.
            lkpKonto.Properties.ValueMember = "Art";
            lkpKonto.Properties.DisplayMember = "KontoTekst";
        }

        /// <summary>
        /// Shows the fields of Udgift in the editors.
        /// </summary>
        protected void VisUdgift()
        {
            lkpOmkostningsType.EditValue = Udgift.OmkostningsType;
            lkpKonto.EditValue = Udgift.Konto;
            // Amounts are formatted with the same culture that BtnGem_Click parses with, so they
            // round-trip; under a Danish culture, 1234.5 shows as "1234,5".
            txtUdgift.EditValue = Udgift.Udgift.ToString(CultureInfo.CurrentCulture);
            txtBeskrivelse.EditValue = Udgift.Beskrivelse;
            txtForbrugsenheder.EditValue = Udgift.Forbrugsenheder?.ToString(CultureInfo.CurrentCulture);
            lkpBraendselsType.EditValue = Udgift.BraendselsType;
            lkpEnhedsType.EditValue = Udgift.EnhedsType;
            txtStartMaengde.EditValue = Udgift.StartMaengde?.ToString(CultureInfo.CurrentCulture);
            txtStartMaengdeBelob.EditValue = Udgift.StartMaengdeBelob?.ToString(CultureInfo.CurrentCulture);
            dteStartMaengdeDato.EditValue = Udgift.StartMaengdeDato;
            txtSlutMaengde.EditValue = Udgift.SlutMaengde?.ToString(CultureInfo.CurrentCulture);
            txtSlutMaengdeBelob.EditValue = Udgift.SlutMaengdeBelob?.ToString(CultureInfo.CurrentCulture);
            dteSlutMaengdeDato.EditValue = Udgift.SlutMaengdeDato;
            txtCo2UdledningsMaengde.EditValue = Udgift.Co2UdledningsMaengde?.ToString(CultureInfo.CurrentCulture);
            txtProduktionsAnlaeg.EditValue = Udgift.ProduktionsAnlaeg;
            chkMomsJn.Checked = Udgift.MomsJn;
            // The primary flag is kept as the string "J" or "N"; any other stored value shows
            // unchecked.
            chkPrimaerUdgiftJn.Checked = Udgift.PrimaerUdgiftJn == "J";
        }

        private void BtnGem_Click(object sender, EventArgs e)
        {
            // Only these three fields are required, and whitespace-only text counts as empty.
            if (lkpOmkostningsType.EditValue == null || lkpKonto.EditValue == null || string.IsNullOrWhiteSpace(txtUdgift.Text))
            {
                Dialogs.WarningBox("Omkostningstype, konto og udgift skal udfyldes", "Advarsel");
                return;
            }

            // A FormatException here stops the save before any database call, but fields assigned
            // earlier in this block stay changed on Udgift.
            try
            {
                Udgift.OmkostningsType = Convert.ToString(lkpOmkostningsType.EditValue);
                Udgift.Konto = Convert.ToString(lkpKonto.EditValue);
                Udgift.Udgift = decimal.Parse(txtUdgift.Text, CultureInfo.CurrentCulture);
                Udgift.Beskrivelse = txtBeskrivelse.Text;
                Udgift.Forbrugsenheder = Tal(txtForbrugsenheder);
                // With nothing chosen, or a non-string value, `as` yields null rather than
                // throwing.
                Udgift.BraendselsType = lkpBraendselsType.EditValue as string;
                Udgift.EnhedsType = lkpEnhedsType.EditValue as string;
                Udgift.StartMaengde = Tal(txtStartMaengde);
                Udgift.StartMaengdeBelob = Tal(txtStartMaengdeBelob);
                Udgift.StartMaengdeDato = Dato(dteStartMaengdeDato);
                Udgift.SlutMaengde = Tal(txtSlutMaengde);
                Udgift.SlutMaengdeBelob = Tal(txtSlutMaengdeBelob);
                Udgift.SlutMaengdeDato = Dato(dteSlutMaengdeDato);
                Udgift.Co2UdledningsMaengde = Tal(txtCo2UdledningsMaengde);
                Udgift.ProduktionsAnlaeg = txtProduktionsAnlaeg.Text;
                Udgift.MomsJn = chkMomsJn.Checked;
                Udgift.PrimaerUdgiftJn = chkPrimaerUdgiftJn.Checked ? "J" : "N";
            }
            catch (FormatException)
            {
                Dialogs.WarningBox("Beløb og mængder skal være tal", "Advarsel");
                return;
            }

            // Only one expense per account may be the primary one.
            if (Udgift.PrimaerUdgiftJn == "J" && Program.DbContext.FindesPrimaerUdgiftAllerede(Udgift))
            {
                Dialogs.WarningBox("Regnskabet har allerede en primær udgift", "Advarsel");
                return;
            }

            // The id returned by the save is stored on the model before the dialog closes; only
            // this path closes it after saving.
            Udgift.DsForbrugLeverandoerAcRegnskabEjdUdgifterId = Program.DbContext.SaveRegnskabUdgift(Udgift);
            Close();
        }

        private void BtnAnnuller_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static decimal? Tal(TextEdit edit)
        {
            // Blank text maps to null. Otherwise the text is parsed, and bad input such as "abc"
            // throws a FormatException that BtnGem_Click catches.
            return string.IsNullOrWhiteSpace(edit.Text) ? (decimal?)null : decimal.Parse(edit.Text, CultureInfo.CurrentCulture);
        }

        private static DateTime? Dato(DateEdit edit)
        {
            // An empty date editor gives null; otherwise its DateTime value is used.
            return edit.EditValue == null ? (DateTime?)null : edit.DateTime;
        }
    }
}
