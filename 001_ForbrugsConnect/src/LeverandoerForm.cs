/*
 * Lists suppliers in a read-only DevExpress grid filled from a stored procedure, and lets the user
 * create, edit or delete them from ribbon buttons. Each action opens a modal dialog or a
 * confirmation box and then reloads the whole grid with RefreshLeverandoer. The grid therefore
 * shows what the database holds, not local edits. The Rediger button and a row double-click both
 * go through ShowEditLeverandoer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ForbrugsConnectDAL;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvToolbox;

namespace ForbrugsConnect
{
    public partial class LeverandoerForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private static LeverandoerForm _supplierForm;

        /// <summary>
        /// Returns the same window while it is alive and builds a new one once the previous one has
        /// been disposed, for example after it was closed.
        /// </summary>
        public static LeverandoerForm GetSupplierForm()
        {
            if (_supplierForm == null || _supplierForm.IsDisposed)
                _supplierForm = new LeverandoerForm();
            return _supplierForm;
        }

        public LeverandoerForm()
        {
            InitializeComponent();
            // The grid is filled here, so suppliers show as soon as the form is created.
            RefreshLeverandoer();
        }

        private void RefreshLeverandoer()
        {
            // Replaces the data source with a fresh result set, and BestFitColumns then sizes Navn
            // and Endpoint to the new contents.
            grdLeverandoer.DataSource = Program.DbContext.ExecuteStoredProcedure<LeverandoerModel>(DbName.HentLeverandoerStoredProcedureName);
            grdViewLeverandoer.BestFitColumns();
        }

        private void BtnSlet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (grdViewLeverandoer.IsFocusedView)
            {
                grdViewLeverandoer.PostEditor();

                if (grdViewLeverandoer.GetFocusedRow() is LeverandoerModel leverandoer)
                {
                    // Deletion runs only on OK, with the row's Id passed as @Id. If the call
                    // throws, the error text is shown and the grid is not reloaded.
                    if (XtraMessageBox.Show($"Er du sikker på at du vil slette {leverandoer.Navn}", "Slet leverandør", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        var sqlParameters = new List<KeyValuePair<string, object>>()
                            { new KeyValuePair<string, object>("@Id", leverandoer.Id) };
                        try
                        {
                            Program.DbContext.ExecuteStoredProcedure<int>(DbName.SletLeverandoerStoredProcedureName, sqlParameters);
                            if (XtraMessageBox.Show($"{leverandoer.Navn} er slettet", "Succes", MessageBoxButtons.OK) == DialogResult.OK)
                                RefreshLeverandoer();
                        }
                        catch (Exception exception)
                        {
                            XtraMessageBox.Show(exception.Message, "Fejl");
                        }
                    }
                }
            }
        }

        private void BtnOpret_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddLeverandoerForm form = new AddLeverandoerForm();
            form.InitComponents();
            // ShowDialog blocks until the dialog closes, and the grid is reloaded afterwards
            // whether or not a supplier was added.
            form.ShowDialog();
            RefreshLeverandoer();
        }

        private void BtnRediger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowEditLeverandoer();
        }

        private void LeverandoerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview lets it see Escape even while the grid has focus.
            if (e.KeyData == Keys.Escape)
                Close();
        }

        private void GrdViewLeverandoer_DoubleClick(object sender, EventArgs e)
        {
            ShowEditLeverandoer();
        }

        private void ShowEditLeverandoer()
        {
            if (grdViewLeverandoer.IsFocusedView && grdViewLeverandoer.GetFocusedRow() is LeverandoerModel leverandoer)
            {
                grdViewLeverandoer.PostEditor();
                EditLeverandoerForm form = EditLeverandoerForm.GetSupplierForm();
                form.Id = leverandoer.Id;
                form.Navn = leverandoer.Navn;
                form.Endpoint = leverandoer.Endpoint;
                // These yes/no text columns become booleans: "J" or "j" gives true, while null,
                // blank, "N" or any other text gives false.
                form.SupporterStraksAfregning = !string.IsNullOrWhiteSpace(leverandoer.SupporterStraksAfregning) && leverandoer.SupporterStraksAfregning.ToUpper().Equals("J");
                form.SendEmailAdresser = !string.IsNullOrWhiteSpace(leverandoer.SendEmailAdresserNJ) && leverandoer.SendEmailAdresserNJ.ToUpper().Equals("J");
                form.SendTelefonNumre = !string.IsNullOrWhiteSpace(leverandoer.SendTelefonNumreNJ) && leverandoer.SendTelefonNumreNJ.ToUpper().Equals("J");
                form.Data = (CData)Program.DbContext.GetDbValue($" Select Data From DSForbrugLeverandoer (NOLOCK) where DSForbrugLeverandoerId = {leverandoer.Id} ");
                // InitComponents runs after every property is set, so the dialog starts from this
                // row's values.
                form.InitComponents();
                form.ShowDialog();
                RefreshLeverandoer();
            }
        }
    }
}
