/*
 * Settings dialog kept as a single instance. The constructor fills the fixed choices of the three
 * combo boxes, and the Load event copies the current values from the shared Program.UserSettings
 * object into the editors. Gem checks the years field, writes every editor back into that same
 * object, saves it through Program.SettingsSerializer and closes; Annuller closes without touching
 * the settings.
 */
using System;
using DevExpress.XtraEditors;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    /// <summary>
    /// Edits the user's own settings (Program.UserSettings) and saves them to UserSettings.xml.
    /// </summary>
    public partial class UserSettingsForm : XtraForm
    {
        /// <summary>
        /// Holds a single instance; GetDatabaseSettingsForm makes a new one only after the old one
        /// is disposed.
        /// </summary>
        private static UserSettingsForm _settingsForm;

        public static UserSettingsForm GetDatabaseSettingsForm()
        {
            // A disposed form cannot be shown again, so a new one replaces it; otherwise the same
            // instance is returned.
            if (_settingsForm == null || _settingsForm.IsDisposed)
                _settingsForm = new UserSettingsForm();
            return _settingsForm;
        }

        public UserSettingsForm()
        {
            InitializeComponent();
            cmbGrafType.Properties.Items.AddRange(new object[] { "Søjle", "Linje" });
            cmbProtocol.Properties.Items.AddRange(new object[] { "http", "https" });
            cmbLanguage.Properties.Items.AddRange(new object[] { "da-DK", "en-US" });
            // Values are read on Load rather than in the constructor, so they are the settings as
            // they stand when the form is first shown.
            Load += (s, e) => VisIndstillinger();
        }

        private void VisIndstillinger()
        {
            var settings = Program.UserSettings;
            txtAarTilbage.EditValue = settings.AarTilbage.ToString();
            cmbGrafType.EditValue = (string)settings.GrafType;
            txtLayoutTema.EditValue = (string)settings.LayoutTema;
            txtFensaRexServer.EditValue = (string)settings.FensaRexServer;
            cmbProtocol.EditValue = (string)settings.Protocol;
            cmbLanguage.EditValue = (string)settings.Language;
        }

        private void BtnGem_Click(object sender, EventArgs e)
        {
            // The check runs before any setting is assigned, so input such as "0", "-3" or "abc"
            // shows the warning, keeps the form open and leaves the settings unchanged.
            if (!int.TryParse(txtAarTilbage.Text, out var aarTilbage) || aarTilbage < 1)
            {
                Dialogs.WarningBox("År tilbage skal være et helt tal større end 0", "Advarsel");
                return;
            }

            // The shared object is changed in place, so the rest of the program sees the new
            // values as soon as they are assigned.
            var settings = Program.UserSettings;
            settings.AarTilbage = aarTilbage;
            settings.GrafType = cmbGrafType.Text;
            settings.LayoutTema = txtLayoutTema.Text;
            settings.FensaRexServer = txtFensaRexServer.Text;
            settings.Protocol = cmbProtocol.Text;
            settings.Language = cmbLanguage.Text;
            Program.SettingsSerializer.SerializeSettings(settings);
            Dialogs.InformationBox("Indstillingerne er gemt", "Indstillinger gemt succesfuldt");
            Close();
        }

        private void BtnAnnuller_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
