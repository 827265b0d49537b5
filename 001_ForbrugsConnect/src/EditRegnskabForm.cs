using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using ForbrugsConnect.Notifications;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    /// <summary>
    /// Ties an account to a supplier, so that FensaRex syncs it, or unties it.
    /// </summary>
    public partial class EditRegnskabForm : XtraForm
    {
        private readonly RegnskabModel _regnskab;
        private readonly LeverandoerModel _tilknyttet;

        public EditRegnskabForm(RegnskabModel regnskab)
        {
            _regnskab = regnskab;
            InitializeComponent();
            lblRegnskab.Text = $"{regnskab.Navn} ({regnskab.RegnskabStart:dd-MM-yyyy} - {regnskab.RegnskabSlut:dd-MM-yyyy})";
            lkpLeverandoer.Properties.DataSource = Program.DbContext.ExecuteStoredProcedure<LeverandoerModel>(DbName.HentLeverandoerStoredProcedureName).ToList();
            lkpLeverandoer.Properties.ValueMember = "Id";
            lkpLeverandoer.Properties.DisplayMember = "Navn";
            _tilknyttet = Program.DbContext.ExecuteStoredProcedure<LeverandoerModel>(DbName.HentLeverandoerForAcRegnskabEjdStoredProcedureName,
                new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("@ACRegnskabEjdId", regnskab.AcRegnskabEjdId) }).FirstOrDefault();
            lkpLeverandoer.EditValue = _tilknyttet?.Id;
            chkAutoOpretNyAcontoPeriode.Checked = regnskab.AutoOpretNyAcontoPeriodeJN == "J";
            chkBenytStraksafregning.Checked = regnskab.BenytStraksafregningJN == "J";
            chkSpoergBruger.Checked = regnskab.SpoergBrugerJN == "J";
            chkDefaultJa.Checked = regnskab.DefaultJaJN == "J";
            btnDeaktiver.Enabled = _tilknyttet != null;
        }

        private void BtnGem_Click(object sender, EventArgs e)
        {
            if (lkpLeverandoer.EditValue == null)
            {
                Dialogs.WarningBox("Vælg den leverandør regnskabet skal hentes fra", "Advarsel");
                return;
            }

            var parametre = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@ACRegnskabEjdId", _regnskab.AcRegnskabEjdId),
                new KeyValuePair<string, object>("@DSForbrugLeverandoerId", Convert.ToInt32(lkpLeverandoer.EditValue)),
                new KeyValuePair<string, object>("@AutoOpretNyAcontoPeriodeJN", JaNej(chkAutoOpretNyAcontoPeriode)),
                new KeyValuePair<string, object>("@BenytStraksafregningJN", JaNej(chkBenytStraksafregning)),
                new KeyValuePair<string, object>("@SpoergBrugerJN", JaNej(chkSpoergBruger)),
                new KeyValuePair<string, object>("@DefaultJaJN", JaNej(chkDefaultJa))
            };
            Program.DbContext.ExecuteStoredProcedure<int>(DbName.AktiverRegnskabStoredProcedureName, parametre).ToList();
            FcNotification.GetFcNotification().OnRegnskabDataChanged(this, EventArgs.Empty);
            Close();
        }

        private void BtnDeaktiver_Click(object sender, EventArgs e)
        {
            if (Program.DbContext.DeaktiverRegnskab(_regnskab.AcRegnskabEjdId, _tilknyttet.Id))
            {
                FcNotification.GetFcNotification().OnRegnskabDataChanged(this, EventArgs.Empty);
                Close();
            }
            else
                Dialogs.ErrorBox("Regnskabet blev ikke deaktiveret", "Fejl");
        }

        private static string JaNej(CheckEdit check)
        {
            return check.Checked ? "J" : "N";
        }
    }
}
