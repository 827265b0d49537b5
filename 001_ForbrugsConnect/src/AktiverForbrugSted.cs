/*
 * Shows the consumption sites (ForbrugsSted) for one accounting model's company and property, and
 * lets the user activate one by double-clicking its row. The grid's Load handler fills the grid
 * from a stored procedure keyed on supplier id, company number and property number. The
 * double-click handler confirms the choice and calls OpdatereForbrugsSted with the row's external
 * reference id and the supplier id. On success it reruns the Load handler so the grid shows fresh
 * data. When the grid has no rows, a grey message is drawn near the top of the empty view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ForbrugsConnectDAL;
using ForbrugsConnect.Regnskab;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using KonvToolbox;
using KonvUiToolbox;

namespace ForbrugsConnect
{
    public partial class AktiverForbrugSted : XtraForm
    {
        /// <summary>
        /// Set once in the constructor; supplies the query parameters, the window title and the
        /// supplier id used when activating.
        /// </summary>
        private readonly RegnskabModel _regnskabModel;

        public AktiverForbrugSted(RegnskabModel regnskabModel)
        {
            _regnskabModel = regnskabModel;

            InitializeComponent();

            // Assigned after InitializeComponent so it replaces the designer's fixed caption with
            // one naming the company and property.
            this.Text = $@"Aktiver forbrugssted for {regnskabModel.SelskabNr}-{regnskabModel.EjendomNr}";
        }

        /// <summary>
        /// Sealed so derived forms cannot override the property that the constructor assigns.
        /// </summary>
        public override sealed string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        private void GridForbrugsSted_Load(object sender, EventArgs e)
        {
            if (_regnskabModel != null)
            {
                try
                {
                    // Only a positive supplier id runs the query; zero or negative shows the
                    // warning and leaves the grid unchanged.
                    if (_regnskabModel.LeverandoerId > 0)
                    {
                        var queryParameters = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>("@DSForbrugLeverandoerId", _regnskabModel.LeverandoerId),
                            new KeyValuePair<string, object>("@SelskabNr", _regnskabModel.SelskabNr),
                            new KeyValuePair<string, object>("@EjendomNr", _regnskabModel.EjendomNr)
                        };

                        // The keys must match the stored procedure's parameter names, and the
                        // result rows must map onto ForbrugsSted.
                        var forbrugsStedData = Program.DbContext.ExecuteStoredProcedure<ForbrugsSted>(DbName.HentForbrugsStederStoredProcedureName,queryParameters);

                            // Assigning a new data source replaces any earlier rows, which is what
                            // makes the reload after an activation refresh the list.
                            gridForbrugsSted.DataSource = forbrugsStedData;
                            gridViewForbrugsSted.BestFitColumns();
                    }
                    else
                    {
                        Dialogs.WarningBox("Regnskabet skal aktiveres først.", "Fejl");
                    }
                    
                }
                catch (Exception ex)
                {
                    // Any exception from the query or the binding is reported with its message
                    // instead of escaping the Load event.
                    Dialogs.ErrorBox(ex.Message, "Fejl");
                }
            }
            else
            {
                Dialogs.WarningBox("Kunne ikke aflæse forbrugssteder", "Fejl");
            }
        }

        private void GridViewForbrugsSted_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void GridViewForbrugsSted_DoubleClick(object sender, EventArgs e)
        {
            var row = gridViewForbrugsSted.GetFocusedRow() as ForbrugsSted;
            if (row != null)
            {
                // The tenant number is added only when it is above zero, so 1, 20, 3, 4 and
                // "Hansen" give "1-20-3-4 Hansen", while tenant 0 gives "1-20-3 Hansen".
                var navn = row.LejerNr > 0 ? $"{row.SelskabNr}-{row.EjendomNr}-{row.LejemaalNr}-{row.LejerNr} {row.Navn}" : $"{row.SelskabNr}-{row.EjendomNr}-{row.LejemaalNr} {row.Navn}";

                if (Dialogs.QuestionBox("Er du sikker på at du vil aktivere " + navn + " ?", "Aktiver forbrugssted", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    var isUpdated = Program.DbContext.OpdatereForbrugsSted(row.DsForbrugEksternReferenceId, _regnskabModel.LeverandoerId);

                    if (isUpdated)
                    {
                        Dialogs.InformationBox("Forbrugssted er aktiveret", "");
                        // Reruns the load handler to requery; that handler ignores its sender and
                        // event arguments.
                        GridForbrugsSted_Load(sender, e);
                    }
                    else
                    {
                        Dialogs.ErrorBox("Forbrugssted er ikke aktiveret, der opstod en fejl", "");
                    }
                }
            }
            else
            {
                // Reached whenever the focused row cannot be cast to ForbrugsSted, for example
                // when no row is focused.
                Dialogs.WarningBox("Forbrugsstedet er allerede aktiveret", "");
            }
        }

        private void GridViewForbrugsSted_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            string str = "Ingen forbrugssteder fundet";
            int padY = 10;

            // Paints the standard empty-view background first so the message below is drawn on top
            // of it.
            e.DefaultDraw();

            // Measured with the bounds width as the limit, so a long message wraps instead of
            // running past the edge.
            var size = e.Appearance.CalcTextSize(e.Cache, str, e.Bounds.Width).ToSize();
            // This centres the text horizontally within the bounds. For example, bounds at x 0 and
            // 900 wide and text 200 wide give x = 350. The y position sits padY pixels below the
            // top of the bounds.
            int x = e.Bounds.X + (e.Bounds.Width - size.Width) / 2;
            int y = e.Bounds.Y + padY;
            var rect = new Rectangle(new Point(x, y), size);

            e.Appearance.DrawString(e.Cache, str, rect, Brushes.Gray);
        }
    }
}
