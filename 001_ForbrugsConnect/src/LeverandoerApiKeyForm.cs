using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using ForbrugsConnectDAL.Model;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    /// <summary>
    /// Shows and stores the supplier API key of one property (DSForbrugEjdSetting).
    /// </summary>
    public partial class LeverandoerApiKeyForm : XtraForm
    {
        private readonly EjendomModel _ejendom;

        public LeverandoerApiKeyForm(EjendomModel ejendom)
        {
            _ejendom = ejendom;
            InitializeComponent();
            txtApiKey.EditValue = Program.DbContext.HentApiKey(ejendom.SelskabNr, ejendom.EjendomNr);
        }

        private void BtnGem_Click(object sender, EventArgs e)
        {
            var apiKey = txtApiKey.Text.Trim();
            if (string.IsNullOrEmpty(apiKey))
            {
                Dialogs.WarningBox("API nøglen skal udfyldes", "Advarsel");
                return;
            }

            // The row of the property is updated when it exists, else created.
            const string sql = @"
IF EXISTS (SELECT * FROM DSForbrugEjdSetting (NOLOCK) WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr)
  UPDATE DSForbrugEjdSetting SET ApiKey = @ApiKey WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr
ELSE
  INSERT INTO DSForbrugEjdSetting (SelskabNr, EjendomNr, ApiKey) VALUES (@SelskabNr, @EjendomNr, @ApiKey)";
            var sqlParameters = new List<SqlParameter>
            {
                new SqlParameter("@SelskabNr", _ejendom.SelskabNr),
                new SqlParameter("@EjendomNr", _ejendom.EjendomNr),
                new SqlParameter("@ApiKey", apiKey)
            };
            if (Program.DbContext.ExecuteSql(sql, sqlParameters) > 0)
            {
                Dialogs.InformationBox("API nøglen er gemt", "Succes");
                Close();
            }
            else
                Dialogs.ErrorBox("API nøglen blev ikke gemt", "Fejl");
        }
    }
}
