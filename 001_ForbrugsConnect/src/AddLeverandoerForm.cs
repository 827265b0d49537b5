/*
 * Collects a supplier's name, endpoint, key, password, housing types and two consent flags, then
 * inserts one row into DSForbrugLeverandoer. On load, the known endpoints are fetched
 * asynchronously and their names fill the name list. Picking a name copies its endpoint into the
 * disabled endpoint field. For names containing "Techem" or "Palle", it also disables key and
 * password and relabels the save button "Login". The checkbox handlers write J/N flags into the
 * shared _leverandoer model, which the save handler reads; InitComponents must be called
 * separately to fill the housing-type list.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using ForbrugsConnectDAL.Model;
using ForbrugsConnect.ModuleService;
using KonvToolbox;

namespace ForbrugsConnect
{
    public partial class AddLeverandoerForm : XtraForm
    {
        /// <summary>
        /// Carries the flags set by the checkbox handlers until save; a flag whose box was never
        /// toggled stays null and is sent as "N".
        /// </summary>
        private readonly LeverandoerModel _leverandoer;
        /// <summary>
        /// Filled in the Load handler and searched by name when a supplier is picked.
        /// </summary>
        private List<LeverandoerModel> _leverandoerList;

        public AddLeverandoerForm()
        {
            InitializeComponent();
            _leverandoer = new LeverandoerModel();
        }

        private void VisBoligTyper()
        {
            try
            {
                // Clearing first keeps repeated calls from adding the same codes twice.
                checkedComboBoxBoligType.Properties.Items.Clear();
                var koderBoligType = Program.Kode.GetKoderByKodeTabel("BOLIGTYPE");
                foreach (var kode in koderBoligType)
                {
                    // Each item's value is the KodeId and its text the KodeTekst; the save handler
                    // stores the checked values.
                    checkedComboBoxBoligType.Properties.Items.Add(kode.KodeId, kode.KodeTekst, CheckState.Unchecked,
                        true);
                }
            }
            catch (Exception e)
            {
                // On failure the list stays empty because it was already cleared.
                XtraMessageBox.Show(e.Message, "Fejl");
            }
        }

        private void BtnOpretLeverandoer_Click(object sender, EventArgs e)
        {
            // Both name and endpoint are required; otherwise a message is shown and the form
            // closes on OK without saving.
            if (!string.IsNullOrWhiteSpace(cmbLeverandoerNavn.Text) &&
                !string.IsNullOrWhiteSpace(txtEndpoint.Text))
            {
                _leverandoer.Navn = cmbLeverandoerNavn.Text;
                _leverandoer.Endpoint = txtEndpoint.Text;
                var data = new LeverandoerModel.Data { Nogle = txtNogleWH.Text, Password = txtPassword.Text };

                var kendeTegn = LeverandoerHelper.HentKendeTegn(_leverandoer.Endpoint);

                // The marker derived from the endpoint, not the typed key or password, decides
                // whether an interactive login is needed.
                if (kendeTegn == "T" || kendeTegn == "P")
                {
                    var f = new LoginForm();
                    f.ShowDialog();
                    // An empty token aborts the save silently and leaves the form open; otherwise
                    // the token replaces the typed password.
                    if (string.IsNullOrWhiteSpace(f.Token)) return;
                    data.Password = f.Token;
                }

                var selectedBoligTyper = checkedComboBoxBoligType.Properties.Items
                    .Where(x => x.CheckState == CheckState.Checked).Select(y => y.Value).ToList();

                // Aggregate throws on an empty sequence, hence the Any guard; for example, checked
                // values 1 and 3 become "1,3".
                if (selectedBoligTyper.Any())
                    data.BoligTyper = selectedBoligTyper.Select(a => a.ToString())
                        .Aggregate((i, j) => i + "," + j);


                // Key, password or token, and housing types all go into one XML string stored in
                // the Data column.
                var xmlData = SerializerHelper.SaveToXmlString(data);

                var parms = new List<SqlParameter>
                {
                    new SqlParameter("@Navn", _leverandoer.Navn),
                    new SqlParameter("@Endpoint", _leverandoer.Endpoint),
                    new SqlParameter("@Data", xmlData),
                    new SqlParameter("@KendeTegn", (object)kendeTegn ?? DBNull.Value),
                    new SqlParameter("@SendTelefonNumreNJ",
                        string.IsNullOrWhiteSpace(_leverandoer.SendTelefonNumreNJ)
                            ? "N"
                            : _leverandoer.SendTelefonNumreNJ),
                    new SqlParameter("@SendEmailAdresserNJ",
                        string.IsNullOrWhiteSpace(_leverandoer.SendEmailAdresserNJ)
                            ? "N"
                            : _leverandoer.SendEmailAdresserNJ)
                };


                var sql = new StringBuilder();
                sql.AppendLine("INSERT INTO [dbo].[DSForbrugLeverandoer]");
                sql.AppendLine(" ([Navn], [Endpoint], [Data], [KendeTegn],SendTelefonNumreNJ,SendEmailAdresserNJ) ");
                sql.AppendLine("VALUES");
                sql.AppendLine(" (@Navn");
                sql.AppendLine(" ,@EndPoint");
                sql.AppendLine(" ,@Data");
                sql.AppendLine(" ,@KendeTegn");
                sql.AppendLine(" ,@SendTelefonNumreNJ");
                sql.AppendLine(" ,@SendEmailAdresserNJ)");


                try
                {
                    // A positive result counts as success and closes the form once the message is
                    // confirmed.
                    var res = Program.DbContext.ExecuteSql(sql.ToString(), parms);
                    if (res > 0)
                    {
                        if (XtraMessageBox.Show("Leverandør succesfuldt oprettet", "Succes", MessageBoxButtons.OK) ==
                            DialogResult.OK)
                            Close();
                    }
                    else
                    {
                        XtraMessageBox.Show("Leverandør kunne ikke oprettes", "Fejl");
                    }
                }
                catch (Exception exception)
                {
                    XtraMessageBox.Show(exception.Message, "Fejl");
                }
            }
            else
            {
                if (XtraMessageBox.Show("Leverandør blev ikke oprettet, tjek at navn og endpoint er udfyldt", "Fejl",
                        MessageBoxButtons.OK) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        public void InitComponents()
        {
            VisBoligTyper();
        }

        private void AddLeverandoerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees Escape even while an editor has focus, because KeyPreview is set on
            // the form.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void ChkTelefonNumre_CheckedChanged(object sender, EventArgs e)
        {
            _leverandoer.SendTelefonNumreNJ = chkTelefonNumre.Checked ? "J" : "N";
        }

        private void ChkMail_CheckedChanged(object sender, EventArgs e)
        {
            _leverandoer.SendEmailAdresserNJ = chkMail.Checked ? "J" : "N";
        }

        private async void AddLeverandoerForm_Load(object sender, EventArgs e)
        {
            // This async void handler returns before the list is filled, so names appear only
            // after GetEndpoints completes.
            _leverandoerList = await ModuleService.ModuleService.GetEndpoints();
            foreach (var leverandoer in _leverandoerList)
                cmbLeverandoerNavn.Properties.Items.Add(leverandoer.Navn);
        }

        private void CmbLeverandoerNavn_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;
            if (comboBox != null)
            {
                // The selected item is compared with each Navn; with no match, the endpoint
                // becomes null and the save handler refuses to save.
                txtEndpoint.Text = _leverandoerList
                    .FirstOrDefault(s => s.Navn.Equals(comboBox.SelectedItem))?.Endpoint;

                var selectedLeverandoer = comboBox.SelectedItem.ToString();

                // This substring test on the name is separate from the endpoint marker that the
                // save handler checks.
                if (selectedLeverandoer.Contains("Techem") || selectedLeverandoer.Contains("Palle"))
                {
                    txtNogleWH.Enabled = false;
                    txtPassword.Enabled = false;
                    btnOpretLeverandor.Text = "Login";
                }
                else
                {
                    txtNogleWH.Enabled = true;
                    txtPassword.Enabled = true;
                    btnOpretLeverandor.Text = "Gem";
                }
            }
        }
    }
}
