using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using DevExpress.XtraEditors;
using KonvUiToolbox;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ForbrugsConnect
{
    /// <summary>
    /// Signs in at the supplier's login service (App.config: LeverandoerLoginUrl) and keeps the
    /// token it gives. Token stays empty when the user cancels or the sign-in is refused.
    /// </summary>
    public partial class LoginForm : XtraForm
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        public string Token { get; private set; } = string.Empty;

        private void BtnLogInd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBrugernavn.Text) || string.IsNullOrEmpty(txtAdgangskode.Text))
            {
                Dialogs.WarningBox("Brugernavn og adgangskode skal udfyldes", "Advarsel");
                return;
            }

            try
            {
                var json = JsonConvert.SerializeObject(new { Brugernavn = txtBrugernavn.Text, Adgangskode = txtAdgangskode.Text });
                using (var client = new HttpClient())
                {
                    var response = client.PostAsync(ConfigurationManager.AppSettings["LeverandoerLoginUrl"], new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        Dialogs.WarningBox("Login blev afvist: " + response.ReasonPhrase, "Login");
                        return;
                    }
                    Token = (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["Token"] ?? string.Empty;
                }
                Close();
            }
            catch (Exception ex)
            {
                Dialogs.ErrorBox(ex.Message, "Fejl");
            }
        }

        private void BtnAnnuller_Click(object sender, EventArgs e)
        {
            Token = string.Empty;
            Close();
        }
    }
}
