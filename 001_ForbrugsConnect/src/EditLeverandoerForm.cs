/*
 * Edits one supplier row. A caller sets Id, Navn, Endpoint, the send flags and the XML Data blob
 * through property setters that also fill the controls, then calls InitComponents to load the
 * housing-type codes and check the stored ones. Data must be set before InitComponents, because
 * the combo is checked from BoligTyperStr. Saving builds a model from the text boxes and the
 * checked items, serializes it to XML, and updates DSForbrugLeverandoer by Id. The update reads
 * the two send flags from fields, which the checkbox handlers keep current. For some supplier
 * names, the key and password boxes are locked and a login dialog supplies a token that is stored
 * as the password.
 */
using ForbrugsConnectDAL.Model;
using KonvToolbox;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ForbrugsConnect
{
    public partial class EditLeverandoerForm : XtraForm
    {
        /// <summary>
        /// Shared instance handed out by GetSupplierForm; it is replaced once the form has been
        /// disposed.
        /// </summary>
        private static EditLeverandoerForm _editLeverandoerForm;
        private string _endpoint;
        private string _navn;
        private CData _nogle;
        private CData _password;
        /// <summary>
        /// These two flags, not the checkboxes, are what UpdateLeverandoer writes, so they must
        /// track the controls.
        /// </summary>
        private bool _sendEmailAdresser;
        private bool _sendTelefonNumre;
        private bool _supporterStraksAfregning;

        public EditLeverandoerForm()
        {
            InitializeComponent();
        }

        public int Id { get; set; }

        public string Navn
        {
            get => _navn;
            set
            {
                _navn = value;
                txtLeverandoerNavn.Text = _navn;
            }
        }

        public string Endpoint
        {
            get => _endpoint;
            set
            {
                _endpoint = value;
                txtEndpoint.Text = _endpoint;
            }
        }

        /// <summary>
        /// Display only: the checkbox is disabled, and this value is not part of the update.
        /// </summary>
        public bool SupporterStraksAfregning
        {
            get => _supporterStraksAfregning;
            set
            {
                _supporterStraksAfregning = value;
                chkStraksafregning.Checked = _supporterStraksAfregning;
            }
        }

        public bool SendTelefonNumre
        {
            get => _sendTelefonNumre;
            set
            {
                _sendTelefonNumre = value;
                chkSendTelefonNumre.Checked = _sendTelefonNumre;
            }
        }

        public bool SendEmailAdresser
        {
            get => _sendEmailAdresser;
            set
            {
                _sendEmailAdresser = value;
                chkSendEmail.Checked = _sendEmailAdresser;
            }
        }

        private CData Nogle
        {
            set
            {
                _nogle = value;
                txtNogleWH.Text = _nogle;
            }
        }

        private CData Password
        {
            set
            {
                _password = value;
                txtPassword.Text = _password;
            }
        }

        private List<int> BoligTyper { get; set; }

        private string BoligTyperStr { get; set; }

        /// <summary>
        /// Resets key, password and housing types first, so a blob that deserializes to null leaves
        /// empty values instead of those from an earlier supplier. A stored list such as "1,3"
        /// fills BoligTyper with 1 and 3. int.Parse throws on any non-numeric entry, such as the
        /// empty piece in "1,,3".
        /// </summary>
        public CData Data
        {
            set
            {
                Nogle = string.Empty;
                Password = string.Empty;
                BoligTyperStr = string.Empty;
                BoligTyper = new List<int>();
                var data = SerializerHelper.LoadXmlString<LeverandoerModel.Data>(value);
                if (data != null)
                {
                    Nogle = data.Nogle;
                    Password = data.Password;
                    BoligTyperStr = data.BoligTyper;
                    if (data.BoligTyper != null)
                        foreach (var str in data.BoligTyper.Split(','))
                            BoligTyper.Add(int.Parse(str));
                }
            }
        }

        private void VisBoligTyper()
        {
            try
            {
                // Cleared first so that calling this again does not add the codes twice.
                checkedComboBoxBoligType.Properties.Items.Clear();
                var koder = Program.Kode.GetKoderByKodeTabel("BOLIGTYPE");
                foreach (var kode in koder)
                    checkedComboBoxBoligType.Properties.Items.Add(kode.KodeId, kode.KodeTekst, CheckState.Unchecked,
                        true);
                // The separator must be set before SetEditValue, so that "1,3" checks the items
                // whose KodeId is 1 and 3.
                checkedComboBoxBoligType.Properties.SeparatorChar = ',';
                checkedComboBoxBoligType.SetEditValue(BoligTyperStr);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message, "Fejl");
            }
        }

        /// <summary>
        /// Hands out the same window on each call until it is disposed, so its fields keep the last
        /// supplier loaded into it.
        /// </summary>
        public static EditLeverandoerForm GetSupplierForm()
        {
            if (_editLeverandoerForm == null || _editLeverandoerForm.IsDisposed)
                _editLeverandoerForm = new EditLeverandoerForm();
            return _editLeverandoerForm;
        }

        private void BtnGemLeverandoer_Click(object sender, EventArgs e)
        {
            // Both name and endpoint are required. If either is blank, nothing is saved and the
            // form closes after the message.
            if (!string.IsNullOrWhiteSpace(txtLeverandoerNavn.Text) &&
                !string.IsNullOrWhiteSpace(txtEndpoint.Text))
            {
                var leverandoerModel = new LeverandoerModel
                {
                    Navn = txtLeverandoerNavn.Text,
                    Endpoint = txtEndpoint.Text
                };

                var data = new LeverandoerModel.Data
                {
                    Nogle = txtNogleWH.Text,
                    Password = txtPassword.Text
                };

                var boligTyper = checkedComboBoxBoligType.Properties.Items
                    .Where(x => x.CheckState == CheckState.Checked)
                    .Select(y => y.Value)
                    .ToList();

                // Aggregate throws on an empty sequence, so BoligTyper is only set when something
                // is checked. Checked values 2 and 5 give "2,5".
                if (boligTyper.Any())
                    data.BoligTyper = boligTyper.Select(a => a.ToString()).Aggregate((i, j) => i + ',' + j);

                var kendeTegn = LeverandoerHelper.HentKendeTegn(leverandoerModel.Endpoint);
                UpdateLeverandoer(data, leverandoerModel, kendeTegn);
            }
            else if (XtraMessageBox.Show("Leverandør blev ikke ændret, tjek at navn og endpoint er udfyldt",
                "Fejl",
                MessageBoxButtons.OK) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Shared by Gem and the token button. It closes the form only when at least one row
        /// changed; zero rows means no supplier has this Id.
        /// </summary>
        private void UpdateLeverandoer(LeverandoerModel.Data data, LeverandoerModel leverandoerModel, string kendeTegn)
        {
            var xmlData = SerializerHelper.SaveToXmlString(data);

            var parms = new List<SqlParameter>
            {
                new SqlParameter("@Id", Id),
                new SqlParameter("@Navn", leverandoerModel.Navn),
                new SqlParameter("@Endpoint", leverandoerModel.Endpoint),
                new SqlParameter("@KendeTegn", (object)kendeTegn ?? DBNull.Value),
                new SqlParameter("@Data", xmlData),
                new SqlParameter("@SendTelefonNumreNJ", _sendTelefonNumre ? "J" : "N"),
                new SqlParameter("@SendEmailAdresserNJ", _sendEmailAdresser ? "J" : "N")
            };

            var sql = new StringBuilder();
            sql.AppendLine("UPDATE DSForbrugLeverandoer");
            sql.AppendLine(" SET Navn = @Navn");
            sql.AppendLine(" ,[Endpoint] = @Endpoint");
            sql.AppendLine(" ,[Data] = @Data");
            sql.AppendLine(" ,[KendeTegn] = COALESCE(@KendeTegn,KendeTegn)");
            sql.AppendLine(" ,[SendTelefonNumreNJ] = COALESCE(@SendTelefonNumreNJ,SendTelefonNumreNJ)");
            sql.AppendLine(" ,[SendEmailAdresserNJ] = COALESCE(@SendEmailAdresserNJ,SendEmailAdresserNJ)");
            sql.AppendLine("WHERE DSForbrugLeverandoerId = @Id");
            try
            {
                var noOfRows = Program.DbContext.ExecuteSql(sql.ToString(), parms);
                if (noOfRows > 0)
                {
                    if (XtraMessageBox.Show("Leverandør succesfuldt ændret", "Succes", MessageBoxButtons.OK) ==
                        DialogResult.OK)
                        Close();
                }
                else
                {
                    XtraMessageBox.Show("Leverandør kunne ikke ændres", "Fejl");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Fejl");
            }
        }

        public void InitComponents()
        {
            VisBoligTyper();
        }

        private void EditLeverandoerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when an editor has focus.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void ChkSendEmail_CheckedChanged(object sender, EventArgs e)
        {
            _sendEmailAdresser = chkSendEmail.Checked;
        }

        private void ChkSendTelefonNumre_CheckedChanged(object sender, EventArgs e)
        {
            _sendTelefonNumre = chkSendTelefonNumre.Checked;
        }

        private void EditLeverandoerForm_Load(object sender, EventArgs e)
        {
            // Navn must already be set, because Contains is called on it. The match is
            // case-sensitive and on substrings. Matching suppliers get a token instead of a typed
            // key and password.
            if (sender is EditLeverandoerForm form)
            {
                if (form.Navn.Contains("Techem") || form.Navn.Contains("Palle"))
                {
                    txtNogleWH.Enabled = false;
                    txtPassword.Enabled = false;
                    BtnGetToken.Enabled = true;
                }
                else
                {
                    txtNogleWH.Enabled = true;
                    txtPassword.Enabled = true;
                    BtnGetToken.Enabled = false;
                }
            }
        }

        private void BtnGetToken_Click(object sender, EventArgs e)
        {
            var leverandoerModel = new LeverandoerModel
            {
                Navn = txtLeverandoerNavn.Text,
                Endpoint = txtEndpoint.Text
            };

            // Key and password are taken as shown in the boxes. For token suppliers these boxes
            // are locked, so they hold the values loaded through Data.
            var data = new LeverandoerModel.Data
            {
                Nogle = txtNogleWH.Text,
                Password = txtPassword.Text,
                // The stored housing types are kept; an empty list stays unset, as in Gem.
                BoligTyper = string.IsNullOrEmpty(BoligTyperStr) ? null : BoligTyperStr
            };

            var kendeTegn = LeverandoerHelper.HentKendeTegn(leverandoerModel.Endpoint);

            // Only these two codes go through the login dialog. Any other code saves the typed
            // values unchanged.
            if (kendeTegn == "T" || kendeTegn == "P")
            {
                var loginForm = new LoginForm();
                loginForm.ShowDialog();
                // A blank token, for example when the dialog is cancelled, aborts before anything
                // is written.
                if (string.IsNullOrWhiteSpace(loginForm.Token))
                    return;

                // The token replaces the password in the saved XML; the key is kept as typed.
                data.Password = loginForm.Token;
            }

            UpdateLeverandoer(data, leverandoerModel, kendeTegn);
        }
    }
}
