/*
 * Drives the running main window that ProgramTests.Main() returns, reaching its private controls
 * by reflection. The tests check the procedure calls written to StandIn.Log() or the HTTP traffic
 * in StandIn.ServicesLog(). Clicks that may open a modal dialog or message box are queued with
 * BeginInvoke, so the test thread is not blocked. The test then polls Application.OpenForms for
 * the window it expects and answers it. Reads and writes of controls go through Invoke on the
 * window's thread. Several tests put the ribbon page back or close the windows they opened before
 * they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Tile;
using ForbrugsConnect.Status;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.CostTypes.Ista;
using Xunit;

namespace ForbrugsConnect.Tests
{
    /// <summary>
    /// The program's forms, opened from the main window as the user opens them.
    /// </summary>
    public class FormTests
    {
        private static T Felt<T>(object form, string navn)
        {
            // Searches non-public instance fields, base classes included. A field that holds null
            // throws InvalidOperationException naming the field, so a failure shows which control
            // was missing.
            return (T)form.GetType().GetField(navn, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(form)
                ?? throw new InvalidOperationException(navn);
        }

        /// <summary>
        /// Clicks a ribbon button of the main window, or of a window it opened, without waiting,
        /// since it may open a dialog. The click goes through the main window: a dialog shown a
        /// second time has a new handle.
        /// </summary>
        private static void Klik(Form form, string knap)
        {
            // The field is read by ProgramTests.Felt inside the queued action, on the main
            // window's thread, when the click actually runs.
            ProgramTests.Main().BeginInvoke((Action)(() => ProgramTests.Felt<BarItem>(form, knap).PerformClick()));
        }

        private static T Vindue<T>() where T : Form
        {
            // Polls up to 100 times at 100 ms, about ten seconds, for a visible form of that type;
            // hidden instances are skipped.
            for (var i = 0; i < 100; i++)
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                    return form;
                Thread.Sleep(100);
            }
            // The timeout message lists every open form by type name, with + for visible or - for
            // hidden, then its caption, to show what opened instead.
            throw new TimeoutException(typeof(T).Name + ": " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-") + f.Text)));
        }

        /// <summary>
        /// Double-clicks the focused row of a view without waiting, since it may open a dialog.
        /// </summary>
        private static void DobbeltKlik(Form main, ColumnView view)
        {
            // RaiseDoubleClick is not public on ColumnView, so it is looked up and called by
            // reflection. The call is queued on the main window for the same reason as in Klik.
            var raise = typeof(ColumnView).GetMethod("RaiseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            main.BeginInvoke((Action)(() => raise.Invoke(view, null)));
        }

        /// <summary>
        /// Accepts the open dialog of that title with its OK button.
        /// </summary>
        private static void Accepter(Form main, string titel)
        {
            // Waits until a visible form with exactly that caption exists, then presses its
            // AcceptButton on the dialog's own thread.
            var dialog = ProgramTests.Vent(main, () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == titel), f => f != null);
            dialog.Invoke((Action)((Button)dialog.AcceptButton).PerformClick);
        }

        /// <summary>
        /// Focuses a property (the first unless told) and then its account's tile.
        /// </summary>
        private static TileView FokuserRegnskab(Form main, int acRegnskabEjdId, int ejendom = 0)
        {
            var ejendomme = ProgramTests.Felt<GridControl>(main, "ejendomGridControl");
            var tiles = ProgramTests.Felt<TileView>(main, "tileViewLayout");
            // Changing the focused property reloads the tiles, so the wanted account is searched
            // for afterwards.
            PaaUi(main, () => ((ColumnView)ejendomme.MainView).FocusedRowHandle = ejendom);
            // FirstOrDefault yields 0 when no tile matches yet, so the check reads the row at the
            // handle again and only accepts it once it really holds the account. The handle is
            // polled until that is true.
            var handle = ProgramTests.Vent(main, () => Enumerable.Range(0, tiles.RowCount).FirstOrDefault(h => ((RegnskabModel)tiles.GetRow(h)).AcRegnskabEjdId == acRegnskabEjdId), h => ((RegnskabModel)tiles.GetRow(h))?.AcRegnskabEjdId == acRegnskabEjdId);
            PaaUi(main, () => tiles.FocusedRowHandle = handle);
            return tiles;
        }

        /// <summary>
        /// Answers the open save dialog with a file name, as the user types it and presses Save.
        /// </summary>
        private static void GemSom(Form main, string fil)
        {
            // The save dialog's file name box is taken to be the combo box whose text ends in
            // .xlsx, searched through every control of every open form.
            ComboBox FilNavn() => Application.OpenForms.Cast<Form>().SelectMany(Kontroller).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".xlsx"));
            var navn = ProgramTests.Vent(main, FilNavn, c => c != null);
            // The name is set and the accept button pressed in one call on the UI thread.
            PaaUi(main, () =>
            {
                navn.Text = fil;
                ((Button)navn.FindForm().AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Waits for a message box to open and closes it, or presses its button of that text;
        /// false when none opened.
        /// </summary>
        private static bool LukBesked(string knap = null)
        {
            // Up to 50 tries at 100 ms, about five seconds. A form counts as a message box when
            // its type's full name contains MessageBox.
            for (var i = 0; i < 50; i++)
            {
                var besked = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("MessageBox"));
                if (besked != null)
                {
                    // With no button text the box is closed. Otherwise the first button with
                    // exactly that text is pressed, and First throws when there is none.
                    besked.Invoke(knap == null ? (Action)besked.Close : besked.Controls.OfType<Button>().First(b => b.Text == knap).PerformClick);
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Presses the button of that caption in a window, e.g. an item of a ribbon gallery, once
        /// it can be pressed.
        /// </summary>
        private static void KlikKnap(Form form, string tekst)
        {
            // CanSelect is required as well as the caption, so a button that is still disabled or
            // hidden is waited out.
            var knap = ProgramTests.Vent(form, () => Kontroller(form).OfType<Button>().FirstOrDefault(b => b.Text == tekst && b.CanSelect), b => b != null);
            PaaUi(form, knap.PerformClick);
        }

        private static IEnumerable<Control> Kontroller(Control control)
        {
            // Yields each child before its own children, depth first, through every level of
            // nesting.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Kontroller(c)));
        }

        /// <summary>
        /// Closes a window and waits until it is gone; a close that comes while one of its own
        /// dialogs is still closing is repeated.
        /// </summary>
        private static void Luk(Form main, Form form)
        {
            // Visibility is read on the main window's thread. The loop stops as soon as the form
            // is hidden, or after 50 tries at 100 ms.
            for (var i = 0; i < 50 && ProgramTests.PaaUi(main, () => form.Visible); i++)
            {
                PaaUi(main, form.Close);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Opens Leverandører from the main window and waits for its suppliers.
        /// </summary>
        private static (LeverandoerForm, GridView) Leverandoerer(Form main)
        {
            Klik(main, "btnLeverandoer");
            var form = Vindue<LeverandoerForm>();
            var liste = Felt<GridView>(form, "grdViewLeverandoer");
            // The list fills after the form shows, so the row count is polled until all four
            // suppliers are there; the tests pick rows 0, 2 and 3 from it.
            ProgramTests.Vent(main, () => liste.RowCount, n => n == 4);
            return (form, liste);
        }

        private static string NyLog(int fra)
        {
            // Returns the text logged since position fra, which callers take from the log length
            // just before an action.
            return StandIn.Log().Substring(fra);
        }

        private static void PaaUi(Form form, Action action)
        {
            // Invoke waits until the action has run on the form's thread, unlike the BeginInvoke
            // used for clicks that may open dialogs.
            form.Invoke(action);
        }

        /// <summary>
        /// Presses a button without waiting, since it may open a message box.
        /// </summary>
        private static void Tryk(Form main, Form form, string knap)
        {
            // The SimpleButton field is read and pressed on the main thread when the queued action
            // runs.
            main.BeginInvoke((Action)(() => Felt<SimpleButton>(form, knap).PerformClick()));
        }

        [Fact]
        public void AfslutRegnskab_AfslutterEfterSpoergsmaaletOgErSpaerretNaarRegnskabetIkkeKanAfsluttes()
        {
            var main = ProgramTests.Main();
            var afslut = ProgramTests.Felt<BarItem>(main, "BtnAfslutRegnskab");
            // Account 303 of the third property must leave the button disabled, and 302 must
            // enable it. Vent returns the value it stopped at, which is asserted.
            FokuserRegnskab(main, 303, 2);
            Assert.False(ProgramTests.Vent(main, () => afslut.Enabled, kan => !kan));
            FokuserRegnskab(main, 302, 2);
            Assert.True(ProgramTests.Vent(main, () => afslut.Enabled, kan => kan));
            var start = StandIn.Log().Length;

            // The first click is cancelled and the second confirmed with OK, followed by one more
            // message. So exactly one AfslutACRegnskabEjd call must reach the log, and it must be
            // for 302.
            Klik(main, "BtnAfslutRegnskab");
            Assert.True(LukBesked("Cancel"));
            Klik(main, "BtnAfslutRegnskab");
            Assert.True(LukBesked("OK"));
            Assert.True(LukBesked());
            var log = NyLog(start);
            Assert.Single(Regex.Matches(log, "AfslutACRegnskabEjd"));
            Assert.Contains($"EXEC spValdafenKonvPrg_FC_AfslutACRegnskabEjd{Environment.NewLine}    @ACRegnskabEjdId = 302", log);
        }

        [Fact]
        public void AktiverForbrugssted_SenderHvertStedsReferenceMedRegnskabetsLeverandoer()
        {
            var main = ProgramTests.Main();
            FokuserRegnskab(main, 101);
            Klik(main, "BtnAktiverForbrugsSted");
            var form = Vindue<AktiverForbrugSted>();
            var steder = Felt<GridView>(form, "gridViewForbrugsSted");
            // The account's three consumption sites load after the window shows, so the count is
            // polled.
            ProgramTests.Vent(main, () => steder.RowCount, n => n == 3);
            var start = StandIn.Log().Length;

            // Rows 1 and 2 are activated in turn: focus, double-click, answer Yes to the question,
            // then close the result message. Their references 9002 and 9003 must each go out with
            // supplier 1 from the account.
            foreach (var handle in new[] { 1, 2 })
            {
                PaaUi(main, () => steder.FocusedRowHandle = handle);
                DobbeltKlik(main, steder);
                Assert.True(LukBesked("Yes"));
                Assert.True(LukBesked());
                // The sites are read anew, with the focus on the first.
                ProgramTests.Vent(main, () => steder.FocusedRowHandle, h => h == 0);
            }

            var n = Environment.NewLine;
            var log = NyLog(start);
            Assert.Contains($"    @LejerEksternReferenceId = 9002{n}    @DSForbrugLeverandoerId = 1", log);
            Assert.Contains($"    @LejerEksternReferenceId = 9003{n}    @DSForbrugLeverandoerId = 1", log);
            Luk(main, form);
        }

        [Fact]
        public void AktiverRegnskab_BinderRegnskabetTilLeverandoerenOgGenindlaeserFliserne()
        {
            var main = ProgramTests.Main();
            FokuserRegnskab(main, 101);
            var start = StandIn.Log().Length;

            Klik(main, "btnAktiverRegnskab");
            var form = Vindue<EditRegnskabForm>();
            // With the supplier cleared, saving only shows a message, and no AktiverRegnskab call
            // may be logged.
            PaaUi(main, () => Felt<LookUpEdit>(form, "lkpLeverandoer").EditValue = null);
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            Assert.DoesNotContain("AktiverRegnskab", NyLog(start));

            // Supplier 2, immediate settlement on and asking the user off; they are sent as 2, J
            // and N.
            PaaUi(main, () =>
            {
                Felt<LookUpEdit>(form, "lkpLeverandoer").EditValue = 2;
                Felt<CheckEdit>(form, "chkBenytStraksafregning").Checked = true;
                Felt<CheckEdit>(form, "chkSpoergBruger").Checked = false;
            });
            Tryk(main, form, "btnGem");

            // The save runs later on the UI thread, so the log is polled until the accounts are
            // read again.
            var log = ProgramTests.Vent(main, () => NyLog(start), l => l.Contains("HentRegnskaberFraEjendom"));
            var n = Environment.NewLine;
            // One IndexOf over the whole block pins every parameter and its order. The two flags
            // the test never touches go out as J.
            var aktiver = log.IndexOf($"EXEC spValdafenKonvPrg_FC_AktiverRegnskab{n}    @ACRegnskabEjdId = 101{n}    @DSForbrugLeverandoerId = 2{n}    @AutoOpretNyAcontoPeriodeJN = J{n}    @BenytStraksafregningJN = J{n}    @SpoergBrugerJN = N{n}    @DefaultJaJN = J", StringComparison.Ordinal);
            Assert.True(aktiver >= 0, log);
            // The reread of the accounts must come after the activation call, proving the tiles
            // are reloaded once it is done.
            Assert.True(log.IndexOf("EXEC spValdafenKonvPrg_FC_HentRegnskaberFraEjendom", aktiver, StringComparison.Ordinal) > aktiver);
        }

        [Fact]
        public void Ejendomme_MineOgAlleHentesOgVisesSomListeEllerKarrusel()
        {
            var main = ProgramTests.Main();
            var ejendomme = ProgramTests.Felt<GridControl>(main, "ejendomGridControl");
            // Reads the property strings of every row from whichever view is current, so it serves
            // both the list and the layout view.
            List<string> Vist() => Enumerable.Range(0, ((ColumnView)ejendomme.MainView).RowCount).Select(h => ((EjendomModel)((ColumnView)ejendomme.MainView).GetRow(h)).EjendomStreng).ToList();
            var n = Environment.NewLine;

            var start = StandIn.Log().Length;
            // Checking Mine sends the Windows user name with function 301 and shows two
            // properties.
            PaaUi(main, () => ProgramTests.Felt<BarCheckItem>(main, "chkMineEjendomme").Checked = true);
            Assert.Contains($"EXEC spValdafenKonvPrg_FC_HentMineEjendomme{n}    @Bruger = {Environment.UserName}{n}    @Funktion = 301", NyLog(start));
            Assert.Equal(new[] { "1-10", "1-20" }, ProgramTests.PaaUi(main, Vist));

            start = StandIn.Log().Length;
            // Checking All calls HentEjendomme, shows all three and unchecks Mine, so the two
            // items exclude each other.
            PaaUi(main, () => ProgramTests.Felt<BarCheckItem>(main, "chkAlleEjendomme").Checked = true);
            Assert.Contains($"EXEC spValdafenKonvPrg_FC_HentEjendomme{n}", NyLog(start));
            Assert.Equal(new[] { "1-10", "1-20", "1-30" }, ProgramTests.PaaUi(main, Vist));
            Assert.False(ProgramTests.Felt<BarCheckItem>(main, "chkMineEjendomme").Checked);

            var ribbon = ProgramTests.Felt<RibbonControl>(main, "ribbonControlRegnskabStatus");
            // The view buttons sit on the settings page, so it is selected first, and the first
            // page is selected again at the end.
            PaaUi(main, () => ribbon.SelectedPage = ProgramTests.Felt<RibbonPage>(main, "ribbonPageOpsaetning"));
            // Karrusel switches the grid to a LayoutView showing the same three rows, and Liste
            // switches it back to a GridView.
            KlikKnap(main, "Karrusel");
            Assert.IsType<LayoutView>(ejendomme.MainView);
            Assert.Equal(new[] { "1-10", "1-20", "1-30" }, ProgramTests.PaaUi(main, Vist));
            KlikKnap(main, "Liste");
            Assert.IsType<GridView>(ejendomme.MainView);
            PaaUi(main, () => ribbon.SelectedPage = ProgramTests.Felt<RibbonPage>(main, "ribbonPage1"));
        }

        [Fact]
        public void BrugerIndstillinger_GemmesSaaSettingsSerializerLaeserDem()
        {
            var main = ProgramTests.Main();
            Klik(main, "btnBrugerIndstillinger");
            var form = Vindue<UserSettingsForm>();

            // Saving 0 years shows a message. Then 5 and the line chart type are saved, and they
            // must be what a new SettingsSerializer reads from the ForbrugsConnect folder under
            // the user's application data.
            PaaUi(main, () => Felt<TextEdit>(form, "txtAarTilbage").EditValue = "0");
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            PaaUi(main, () =>
            {
                Felt<TextEdit>(form, "txtAarTilbage").EditValue = "5";
                Felt<ComboBoxEdit>(form, "cmbGrafType").EditValue = "Linje";
            });
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());

            var settings = new SettingsSerializer(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ForbrugsConnect")).LoadUserSettings();
            Assert.Equal(5, settings.AarTilbage);
            Assert.Equal("Linje", (string)settings.GrafType);
        }

        [Fact]
        public void EjendomApiKey_GemmesForEjendommenOgTomNoegleAfvises()
        {
            var main = ProgramTests.Main();
            var ejendomme = ProgramTests.Felt<GridControl>(main, "ejendomGridControl");
            // Row 0 is property 10 of company 1, whose stored key the form shows when it opens.
            PaaUi(main, () => ((ColumnView)ejendomme.MainView).FocusedRowHandle = 0);
            Klik(main, "BtnEjendomApiKey");
            var form = Vindue<LeverandoerApiKeyForm>();
            var noegle = Felt<TextEdit>(form, "txtApiKey");
            Assert.Equal("ahorn-7f3a9c", (string)form.Invoke((Func<string>)(() => noegle.Text)));
            var start = StandIn.Log().Length;

            // A key of only a space shows a message, and no DSForbrugEjdSetting statement may be
            // logged.
            PaaUi(main, () => noegle.EditValue = " ");
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            Assert.DoesNotContain("DSForbrugEjdSetting", NyLog(start));

            PaaUi(main, () => noegle.EditValue = "ahorn-ny");
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            var n = Environment.NewLine;
            // The new key is saved against the focused property's company and number.
            Assert.Contains($"    @SelskabNr = 1{n}    @EjendomNr = 10{n}    @ApiKey = ahorn-ny", NyLog(start));
        }

        [Fact]
        public void Graf_BeloebOgEnhederViserRegnskabetsBeloebOgForbrug()
        {
            var main = ProgramTests.Main();
            FokuserRegnskab(main, 101);
            var graf = ProgramTests.Felt<ChartControl>(main, "chartForbrugData");
            var n = Environment.NewLine;

            // "Beløb" is chosen from the start; "Enheder" and back.
            foreach (var (beloeb, felt, januar) in new[] { (false, "ForbrugTaeller", 224m), (true, "BelobAfregning", 2240m) })
            {
                var start = StandIn.Log().Length;
                PaaUi(main, () => ProgramTests.Felt<BarEditItem>(main, "SkiftChartSourceRadioGroup").EditValue = beloeb);
                // The series is rebuilt after the switch, so the 2025 series is polled until it
                // binds the expected member.
                var serie = ProgramTests.Vent(main, () => graf.Series["2025"], s => s != null && s.ValueDataMembers.Contains(felt));
                Assert.Contains($"    @acRegnskabEjdId = 101{n}    @hentForbrug = {(beloeb ? 1 : 0)}", NyLog(start));
                var maaneder = ((List<RegnskabBelob>)serie.DataSource).Select(b => beloeb ? b.BelobAfregning : b.ForbrugTaeller).ToList();
                // Twelve monthly points, the first compared with the tuple's value.
                Assert.Equal(12, maaneder.Count);
                Assert.Equal(januar, maaneder[0]);
            }
        }

        [Fact]
        public void Leverandoer_RedigeresMedSineVaerdierOgTokenHentesGennemLogin()
        {
            var main = ProgramTests.Main();
            var (leverandoerer, liste) = Leverandoerer(main);
            var start = StandIn.Log().Length;

            // Focuses a supplier row, clicks Rediger in the supplier window and returns the edit
            // form that opens.
            EditLeverandoerForm Rediger(int handle)
            {
                PaaUi(main, () => liste.FocusedRowHandle = handle);
                Klik(leverandoerer, "btnRediger");
                return Vindue<EditLeverandoerForm>();
            }

            var form = Rediger(0);
            var noegle = Felt<TextEdit>(form, "txtNogleWH");
            Assert.Equal("ista-7731", (string)form.Invoke((Func<string>)(() => noegle.Text)));
            PaaUi(main, () =>
            {
                noegle.EditValue = "ista-8800";
                Felt<CheckEdit>(form, "chkSendTelefonNumre").Checked = true;
            });
            // The grid's current data source is kept, so that a different object later shows the
            // list was read again.
            var foer = ProgramTests.PaaUi(main, () => liste.GridControl.DataSource);
            Tryk(main, form, "btnGemLeverandoer");
            Assert.True(LukBesked("OK"));
            var n = Environment.NewLine;
            var log = NyLog(start);
            Assert.Contains($"    @Id = 1{n}    @Navn = Ista{n}    @Endpoint = https://ista.example/api{n}    @KendeTegn = I{n}", log);
            // The key and the stored password go into one XML value as CDATA sections, and the
            // housing types as a comma list.
            Assert.Contains("<Nogle><![CDATA[ista-8800]]></Nogle><Password><![CDATA[Varme2025]]></Password><BoligTyper>601,603</BoligTyper>", log);
            Assert.Contains("    @SendTelefonNumreNJ = J", log);

            // The list is read anew once the edit form has closed.
            ProgramTests.Vent(main, () => liste.GridControl.DataSource, kilde => !ReferenceEquals(kilde, foer));
            start = StandIn.Log().Length;
            form = Rediger(2);
            // Asking for a token opens a login form. After the login the password part holds 32
            // lowercase hex characters rather than a typed password, and the housing types stored
            // for row 2 are sent unchanged.
            Tryk(main, form, "BtnGetToken");
            var login = Vindue<LoginForm>();
            PaaUi(main, () =>
            {
                Felt<TextEdit>(login, "txtBrugernavn").EditValue = "anne";
                Felt<TextEdit>(login, "txtAdgangskode").EditValue = "Forbrug2025";
            });
            Tryk(main, login, "btnLogInd");
            log = ProgramTests.Vent(main, () => NyLog(start), l => l.Contains("UPDATE DSForbrugLeverandoer"));
            Assert.Contains($"    @Id = 3{n}    @Navn = Techem{n}    @Endpoint = https://techem.example/api{n}    @KendeTegn = T{n}", log);
            Assert.Matches("Password><!\\[CDATA\\[[0-9a-f]{32}", log);
            // The stored housing types are kept.
            Assert.Contains("<BoligTyper>601</BoligTyper>", log);
            // Taken before the OK, because the list is reread as soon as the edit form closes.
            foer = ProgramTests.PaaUi(main, () => liste.GridControl.DataSource);
            Assert.True(LukBesked("OK"));

            // A stored endpoint that names no supplier (the box is locked for the user): no login,
            // and the stored letter is kept.
            ProgramTests.Vent(main, () => liste.GridControl.DataSource, kilde => !ReferenceEquals(kilde, foer));
            start = StandIn.Log().Length;
            form = Rediger(2);
            // With this endpoint the token button gives a message instead of a login form, and the
            // endpoint goes out as typed.
            PaaUi(main, () => Felt<TextEdit>(form, "txtEndpoint").EditValue = "https://forbrug.example/api");
            Tryk(main, form, "BtnGetToken");
            Assert.True(LukBesked("OK"));
            Assert.Contains($"    @Endpoint = https://forbrug.example/api{n}    @KendeTegn = NULL{n}", NyLog(start));
            Luk(main, leverandoerer);
        }

        [Fact]
        public void Leverandoer_SlettesKunEfterBekraeftelse()
        {
            var main = ProgramTests.Main();
            var (leverandoerer, liste) = Leverandoerer(main);
            // Row 3 is the supplier with id 4.
            PaaUi(main, () => liste.FocusedRowHandle = 3);
            var start = StandIn.Log().Length;

            // Cancel first, then OK to the question and OK to the result, so exactly one
            // SletLeverandoer call, for id 4, is logged.
            Klik(leverandoerer, "btnSlet");
            Assert.True(LukBesked("Cancel"));
            Klik(leverandoerer, "btnSlet");
            Assert.True(LukBesked("OK"));
            Assert.True(LukBesked("OK"));
            var log = NyLog(start);
            Assert.Single(Regex.Matches(log, "SletLeverandoer"));
            Assert.Contains($"EXEC spValdafenKonvPrg_FC_SletLeverandoer{Environment.NewLine}    @Id = 4", log);
            Luk(main, leverandoerer);
        }

        [Fact]
        public void Hovedvinduet_LukkesIkkeNaarBekraeftelsenAnnulleres()
        {
            var main = ProgramTests.Main();
            // Close is queued, so the confirmation can be answered from the test thread. After
            // Cancel and half a second the window must still be shown and not disposed.
            main.BeginInvoke((Action)main.Close);
            Assert.True(LukBesked("Cancel"));
            Thread.Sleep(500);
            Assert.True(ProgramTests.PaaUi(main, () => main.Visible && !main.IsDisposed));
        }

        [Fact]
        public void LeverandoerLogin_TechemLoggerIndAfvistGemmerIntetOgTokenGemmesSomAdgangskode()
        {
            var main = ProgramTests.Main();
            Klik(main, "btnLeverandoer");
            var leverandoerer = Vindue<LeverandoerForm>();
            Klik(leverandoerer, "btnOpretLeverandoer");
            var form = Vindue<AddLeverandoerForm>();
            var navn = Felt<ComboBoxEdit>(form, "cmbLeverandoerNavn");
            // Three supplier names are offered. Picking one that logs in must turn the create
            // button's text into Login and disable the password box.
            ProgramTests.Vent(main, () => navn.Properties.Items.Count, n => n == 3);
            PaaUi(main, () => navn.SelectedItem = "Techem");
            // A supplier that logs in gets no key or password typed, and its button says so.
            Assert.Equal("Login False", ProgramTests.PaaUi(main, () => $"{Felt<SimpleButton>(form, "btnOpretLeverandor").Text} {Felt<TextEdit>(form, "txtPassword").Enabled}"));
            var start = StandIn.Log().Length;

            // Presses the button, fills the login form, presses log in and confirms the message
            // that follows. Both a refused and an accepted login end in an OK message.
            LoginForm LogInd(string adgangskode)
            {
                Tryk(main, form, "btnOpretLeverandor");
                var login = Vindue<LoginForm>();
                PaaUi(main, () =>
                {
                    Felt<TextEdit>(login, "txtBrugernavn").EditValue = "anne";
                    Felt<TextEdit>(login, "txtAdgangskode").EditValue = adgangskode;
                });
                Tryk(main, login, "btnLogInd");
                Assert.True(LukBesked("OK"));
                return login;
            }

            // The refused login form stays open, so it is closed by hand, and nothing may be
            // inserted.
            var afvist = LogInd("forkert");
            Luk(main, afvist);
            // The button can be pressed again once the modal login has given the form back.
            ProgramTests.Vent(main, () => Felt<SimpleButton>(form, "btnOpretLeverandor").CanSelect, kan => kan);
            Assert.DoesNotContain("INSERT INTO [dbo].[DSForbrugLeverandoer]", NyLog(start));

            // The right password inserts the supplier with letter T and a 32-character hex token
            // as password, written with or without CDATA.
            LogInd("Forbrug2025");
            var log = NyLog(start);
            Assert.Contains("INSERT INTO [dbo].[DSForbrugLeverandoer]", log);
            Assert.Contains("    @KendeTegn = T", log);
            Assert.Matches("Password>(<!\\[CDATA\\[)?[0-9a-f]{32}", log);
            Luk(main, leverandoerer);
        }

        /// <summary>
        /// Opens an account, Varme 2025 (101) unless told, from the Regnskab status page with a
        /// double-click, hands its RegnskabStatusForm on, and goes back to the first page.
        /// </summary>
        private static void MedRegnskabStatus(Form main, Action<RegnskabStatusForm> handling, int regnskab = 101)
        {
            // The status grid belongs to its own ribbon page, which is selected first. The row is
            // then polled as in FokuserRegnskab, because the grid fills later.
            var ribbon = ProgramTests.Felt<RibbonControl>(main, "ribbonControlRegnskabStatus");
            PaaUi(main, () => ribbon.SelectedPage = ProgramTests.Felt<RibbonPage>(main, "ribbonPageRegnskabStatus"));
            var status = ProgramTests.Felt<GridView>(main, "gridViewRegnskabStatus");
            var raekke = ProgramTests.Vent(main, () => Enumerable.Range(0, status.RowCount).FirstOrDefault(h => ((RegnskabStatusModel)status.GetRow(h)).AcRegnskabEjdId == regnskab), h => ((RegnskabStatusModel)status.GetRow(h))?.AcRegnskabEjdId == regnskab);
            PaaUi(main, () => status.FocusedRowHandle = raekke);
            DobbeltKlik(main, status);
            // The action gets the form the double-click opened. The form is not closed here, and
            // the first page is selected again afterwards.
            handling(Vindue<RegnskabStatusForm>());
            PaaUi(main, () => ribbon.SelectedPage = ProgramTests.Felt<RibbonPage>(main, "ribbonPage1"));
        }

        [Fact]
        public void RegnskabStatus_GodkendesGennemRegnskabStatusFormFraSiden()
        {
            var main = ProgramTests.Main();
            MedRegnskabStatus(main, form =>
            {
                // The page shows times in 24-hour form: midnight is 00.
                var status = ProgramTests.Felt<GridView>(main, "gridViewRegnskabStatus");
                Assert.Equal("20-01-2026 00:00:00", ProgramTests.PaaUi(main, () => status.GetRowCellDisplayText(status.FocusedRowHandle, "SendtDato")));
                // A chosen settlement date stays when the field is clicked again.
                var modtaget = Felt<DateEdit>(form, "dtAfregningModtaget");
                PaaUi(main, () =>
                {
                    modtaget.EditValue = new DateTime(2026, 2, 10);
                    // Control.OnClick is protected, so the click on the date field is raised by
                    // reflection on that field.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(modtaget, new object[] { EventArgs.Empty });
                });
                var start = StandIn.Log().Length;
                // Approving brings two dialogs, which are accepted in order, then a Yes question
                // and a closing message.
                Tryk(main, form, "BtnGodkendRegnskab");
                Accepter(main, "Vælg ønsket dato for modtagelse af afregning");
                Accepter(main, "Vælg opgørelsesmeddelelse");
                Assert.True(LukBesked("Yes"));
                Assert.True(LukBesked("OK"));
                var n = Environment.NewLine;
                var log = NyLog(start);
                // Aconto betalt is the sum of the tenants' payments in ACRegnskabLjr.
                Assert.Contains($"    @AcRegnskabEjdId = 101{n}    @DSForbrugLeverandoerId = 1{n}    @BelobBetalt = 14700{n}    @BelobForbrugt = 17250.75{n}    @ACRegnskabStatus = Godkendt", log);
                // The date set before the click is the one sent.
                Assert.Contains("    @AfregningModtaget = 2026-02-10 00:00:00", log);
            });
        }

        [Fact]
        public void RegnskabStatus_GodkendUdenServerFinderFensaRexServerenPaaNetvaerketOgGemmerValget()
        {
            var main = ProgramTests.Main();
            // Program's static Pars and the server and protocol user settings are read by
            // reflection and saved, so the finally block can restore them for the tests that
            // follow.
            var program = typeof(FensaRexServerView).Assembly.GetType("ForbrugsConnect.Program");
            var pars = program.GetField("Pars");
            var indstillinger = program.GetProperty("UserSettings").GetValue(null);
            var server = indstillinger.GetType().GetProperty("FensaRexServer");
            var protokol = indstillinger.GetType().GetProperty("Protocol");
            var (gemtePars, gemtServer, gemtProtokol) = (pars.GetValue(null), server.GetValue(indstillinger), protokol.GetValue(indstillinger));
            // Started without server= and protocol=, and no server saved.
            pars.SetValue(null, new KonvToolbox.Params(new[] { "dbid=" + StandIn.DbId, "admin" }));
            server.SetValue(indstillinger, null);
            protokol.SetValue(indstillinger, null);
            try
            {
                MedRegnskabStatus(main, form =>
                {
                    var start = StandIn.ServicesLog().Length;
                    Tryk(main, form, "BtnGodkendRegnskab");
                    // The lookup (4 s) runs on the UI thread; the view only comes up when it ends.
                    var view = Vindue<FensaRexServerView>();
                    var servere = Felt<GridView>(view, "gridViewServere");
                    // The wanted server is the row whose address ends with the port of
                    // StandIn.ServicesUrl, and its protocol must be http.
                    var raekke = ProgramTests.PaaUi(main, () => Enumerable.Range(0, servere.RowCount).First(h => ((DiscoverServerModel)servere.GetRow(h)).Ip.EndsWith(":" + new Uri(StandIn.ServicesUrl).Port)));
                    var standIn = (DiscoverServerModel)ProgramTests.PaaUi(main, () => servere.GetRow(raekke));
                    Assert.Equal("http", standIn.Protocol);
                    PaaUi(main, () => servere.FocusedRowHandle = raekke);
                    Tryk(main, view, "btnVaelg");
                    Accepter(main, "Vælg ønsket dato for modtagelse af afregning");
                    // After the choice, both user settings hold the chosen address and http as
                    // CData values.
                    Assert.Equal(new[] { standIn.Ip, "http" }, new[] { server, protokol }.Select(p => ((KonvToolbox.CData)p.GetValue(indstillinger)).Value));
                    // The approval then posts to DirectoryPermissionEndpoint, as seen in the
                    // services log.
                    Assert.Contains("POST /ForbrugsConnect/DirectoryPermissionEndpoint", StandIn.ServicesLog().Substring(start));
                    Accepter(main, "Vælg opgørelsesmeddelelse");
                    Assert.True(LukBesked("Yes"));
                    Assert.True(LukBesked("OK"));
                });
            }
            finally
            {
                pars.SetValue(null, gemtePars);
                server.SetValue(indstillinger, gemtServer);
                protokol.SetValue(indstillinger, gemtProtokol);
            }
        }

        [Fact]
        public void RegnskabStatus_WisehomeUdgiftViserBraendselstypensNavn()
        {
            var main = ProgramTests.Main();
            MedRegnskabStatus(main, form =>
            {
                var udgifter = Felt<GridView>(form, "gridViewRegnskabOmkostninger");
                // Account 201 has one expense row, and its fuel type column must display the name.
                ProgramTests.Vent(main, () => udgifter.RowCount, r => r == 1);
                Assert.Equal("Træpiller", ProgramTests.PaaUi(main, () => udgifter.GetRowCellDisplayText(0, "BraendselsType")));
                Luk(main, form);
            }, 201);
        }

        [Fact]
        public void RegnskabStatus_SletUdgiftSletterOgFjernerRaekken()
        {
            var main = ProgramTests.Main();
            MedRegnskabStatus(main, form =>
            {
                var udgifter = Felt<GridView>(form, "gridViewRegnskabOmkostninger");
                ProgramTests.Vent(main, () => udgifter.RowCount, r => r == 1);
                var start = StandIn.Log().Length;
                // Deleting asks a Yes question and then shows a result message. The delete
                // statement names expense 1101 as its parameter.
                Tryk(main, form, "BtnDeleteRegnskabUdgift");
                Assert.True(LukBesked("Yes"));
                Assert.True(LukBesked("OK"));
                Assert.Contains($"DSForbrugLeverandoerACRegnskabEjdUdgifterId = @DSForbrugLeverandoerACRegnskabEjdUdgifterId{Environment.NewLine}    @DSForbrugLeverandoerACRegnskabEjdUdgifterId = 1101", NyLog(start));
                // The row is only removed when the database says it was deleted.
                Assert.Equal(0, ProgramTests.Vent(main, () => udgifter.RowCount, r => r == 0));
                Luk(main, form);
            });
        }

        [Fact]
        public void Regnskab_TilExcelSkriverVinduetsRaekker()
        {
            var main = ProgramTests.Main();
            // Double-clicking the focused tile opens the account window for 101.
            DobbeltKlik(main, FokuserRegnskab(main, 101));
            var form = Vindue<RegnskabForm>();
            var linjer = Felt<GridView>(form, "gridViewLejerForbrug");
            // The window's rows are collected before the export, to be compared with the file
            // afterwards.
            var raekker = ProgramTests.Vent(main, () => Enumerable.Range(0, linjer.RowCount).Select(h => (RegnskabInfo)linjer.GetRow(h)).ToList(), r => r.Count > 0);
            var fil = Path.Combine(Path.GetTempPath(), "forbrugsconnect-test-eksport.xlsx");
            // Any file from an earlier run is removed, so the query reads only this export.
            File.Delete(fil);

            Klik(form, "BtnExportTilExcel");
            GemSom(main, fil);
            // The program then opens the file; with no spreadsheet program here it says so.
            LukBesked();
            // The true argument makes MiniExcel read the first row as column names.
            var ark = MiniExcelLibs.MiniExcel.Query(fil, true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(3, raekker.Count);
            // Rows are compared as number, date, amount to two decimals and status, so the cell
            // types in the sheet do not matter.
            Assert.Equal(raekker.Select(r => $"{r.LejemaalNr} {r.PeriodeFra:d} {r.BelobAfregning:0.00} {r.Status}"),
                ark.Select(a => $"{a["LejemaalNr"]} {a["PeriodeFra"]:d} {Convert.ToDecimal(a["BelobAfregning"]):0.00} {a["Status"]}"));
            Luk(main, form);
        }

        [Fact]
        public void Synkronisering_HentDataForPeriodeNaarFensaRexMedRegnskabOgPeriodeOgTomPeriodeSenderIntet()
        {
            var main = ProgramTests.Main();
            FokuserRegnskab(main, 301, 2);
            var start = StandIn.ServicesLog().Length;

            // With no period set, a message appears and nothing is sent to the Execute endpoint.
            Klik(main, "BtnHentData");
            Assert.True(LukBesked());
            Assert.DoesNotContain("/ForbrugsConnect/Execute", StandIn.ServicesLog().Substring(start));

            PaaUi(main, () =>
            {
                // Both dates are set to the first of a month. The JSON sent must carry that
                // month's first day as PeriodeFra and its last day as PeriodeTil, both with a
                // +00:00 offset.
                ProgramTests.Felt<BarEditItem>(main, "txtPeriodeFra").EditValue = new DateTime(2025, 3, 1);
                ProgramTests.Felt<BarEditItem>(main, "txtPeriodeTil").EditValue = new DateTime(2025, 3, 1);
            });
            Klik(main, "BtnHentData");
            Assert.True(LukBesked("Yes"));
            // The run's status, once FensaRex has answered.
            Assert.True(LukBesked());
            Assert.Contains("{\"AcRegnskabEjdId\":301,\"PeriodeFra\":\"2025-03-01T00:00:00+00:00\",\"PeriodeTil\":\"2025-03-31T00:00:00+00:00\"", StandIn.ServicesLog().Substring(start));

            // Clearing the dates leaves them empty.
            PaaUi(main, () =>
            {
                ProgramTests.Felt<BarEditItem>(main, "txtPeriodeFra").EditValue = null;
                ProgramTests.Felt<BarEditItem>(main, "txtPeriodeTil").EditValue = null;
            });
            Assert.Null(ProgramTests.PaaUi(main, () => ProgramTests.Felt<BarEditItem>(main, "txtPeriodeTil").EditValue));
        }

        [Fact]
        public void Status_GenindlaeserHvertValgtOmfangMedSineRaekker()
        {
            var main = ProgramTests.Main();
            FokuserRegnskab(main, 101);
            Klik(main, "BtnStatus");
            var form = Vindue<StatusForm>();
            var status = Felt<GridView>(form, "gridViewStatus");
            var omfang = Felt<BarEditItem>(form, "radioGroupVisData");

            // Each radio value must call the procedure beside it and fill at least one row; the
            // procedure name is the failure message.
            foreach (var (valg, procedure) in new[] { (2, "HentStatusForEjendom"), (3, "HentStatusForMineEjendomme"), (4, "HentStatusForAlleEjendomme") })
            {
                var start = StandIn.Log().Length;
                PaaUi(main, () => omfang.EditValue = valg);
                Assert.Contains(procedure, NyLog(start));
                Assert.True(ProgramTests.PaaUi(main, () => status.RowCount) > 0, procedure);
            }
            Luk(main, form);
        }

        [Fact]
        public void SystemIndstillinger_GemmerXmlMedAendringenOgHverRegnskabstypesNavn()
        {
            var main = ProgramTests.Main();
            Klik(main, "btnSystemIndstillinger");
            var form = Vindue<SystemSettingsForm>();
            var meddelelse = Felt<MemoEdit>(form, "txtMeddelelse");
            var typer = Felt<GridView>(form, "gridViewRegnskabTyper");
            // The message loads after the form shows, so it is polled. The four type names are
            // listed in this order.
            Assert.Equal("Opgørelse af forbrug", ProgramTests.Vent(main, () => meddelelse.Text, t => t.Length > 0));
            Assert.Equal(new[] { "El", "Vand", "Varme", "FC Samlet afregning" }, ProgramTests.PaaUi(main, () => Enumerable.Range(0, typer.RowCount).Select(h => typer.GetRowCellDisplayText(h, "RegnskabTypeTekst")).ToList()));

            PaaUi(main, () => meddelelse.EditValue = "Ny opgørelse");
            var start = StandIn.Log().Length;
            Tryk(main, form, "btnSaveSettings");
            Assert.True(LukBesked());
            var log = NyLog(start);
            // The saved XML must carry the edited message and each of the three named types, and
            // no type with id -42.
            Assert.Contains("<OpgoerelsesMeddelelse>Ny opgørelse</OpgoerelsesMeddelelse>", log);
            foreach (var type in new[] { "El", "Vand", "Varme" })
                Assert.Contains($"<RegnskabTypeTekst>{type}</RegnskabTypeTekst>", log);
            Assert.DoesNotContain("<RegnskabTypeId>-42</RegnskabTypeId>", log);
        }

        [Fact]
        public void Udgift_GemmesMedSineVaerdierOgEnAndenPrimaerAfvises()
        {
            var main = ProgramTests.Main();
            var start = StandIn.Log().Length;
            AddRegnskabUdgift udgift = null;

            void Opret(int regnskab, bool primaer)
            {
                PaaUi(main, () =>
                {
                    // The form is built directly for a status row of account 11 or 13 on property
                    // 10 of company 1, with the cost, fuel and unit types passed in.
                    udgift = new AddRegnskabUdgift(new RegnskabStatusModel { DsForbrugLeverandoerAcRegnskabEjdId = regnskab, SelskabNr = 1, EjendomNr = 10 }, new IstaCostType(), new IstaFuelType(), new IstaQuantityUnitType());
                    udgift.Show();
                    Felt<LookUpEdit>(udgift, "lkpOmkostningsType").EditValue = "HEAT";
                    Felt<LookUpEdit>(udgift, "lkpKonto").EditValue = "4100";
                    // The amount is typed with a decimal comma and must go out as 1234.5.
                    Felt<TextEdit>(udgift, "txtUdgift").EditValue = "1234,50";
                    Felt<CheckEdit>(udgift, "chkPrimaerUdgiftJn").Checked = primaer;
                });
                Tryk(main, udgift, "btnGem");
            }

            // For account 11 a primary expense shows a message, and no INSERT is logged.
            Opret(11, true);
            Assert.True(LukBesked());
            Luk(main, udgift);
            Assert.DoesNotContain("INSERT INTO [dbo].[DSForbrugLeverandoerACRegnskabEjdUdgifter]", NyLog(start));

            Opret(13, true);
            // The insert ends by selecting SCOPE_IDENTITY, so the log is polled for that. The new
            // row is sent with id 0 for account 13.
            var log = ProgramTests.Vent(main, () => NyLog(start), l => l.Contains("SCOPE_IDENTITY"));
            var n = Environment.NewLine;
            Assert.Contains($"    @DSForbrugLeverandoerACRegnskabEjdId = 13{n}    @DSForbrugLeverandoerACRegnskabEjdUdgifterId = 0{n}    @OmkostningsType = HEAT{n}    @Udgift = 1234.5", log);
            Assert.Contains($"    @Konto = 4100", log);
            Assert.Contains($"    @PrimaerUdgiftJN = J", log);
        }
    }
}
