using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile;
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
            return (T)form.GetType().GetField(navn, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(form)
                ?? throw new InvalidOperationException(navn);
        }

        /// <summary>
        /// Clicks a ribbon button of the main window, or of a window it opened, without waiting,
        /// since it may open a dialog.
        /// </summary>
        private static void Klik(Form main, string knap)
        {
            main.BeginInvoke((Action)(() => ProgramTests.Felt<BarItem>(main, knap).PerformClick()));
        }

        private static T Vindue<T>() where T : Form
        {
            for (var i = 0; i < 100; i++)
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                    return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name);
        }

        /// <summary>
        /// Waits for a message box to open and closes it; false when none opened.
        /// </summary>
        private static bool LukBesked()
        {
            for (var i = 0; i < 50; i++)
            {
                var besked = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("MessageBox"));
                if (besked != null)
                {
                    besked.Invoke((Action)besked.Close);
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        private static string NyLog(int fra)
        {
            return StandIn.Log().Substring(fra);
        }

        private static void PaaUi(Form form, Action action)
        {
            form.Invoke(action);
        }

        /// <summary>
        /// Presses a button without waiting, since it may open a message box.
        /// </summary>
        private static void Tryk(Form main, Form form, string knap)
        {
            main.BeginInvoke((Action)(() => Felt<SimpleButton>(form, knap).PerformClick()));
        }

        [Fact]
        public void AktiverRegnskab_BinderRegnskabetTilLeverandoerenOgGenindlaeserFliserne()
        {
            var main = ProgramTests.Main();
            var ejendomme = ProgramTests.Felt<GridControl>(main, "ejendomGridControl");
            var tiles = ProgramTests.Felt<TileView>(main, "tileViewLayout");
            PaaUi(main, () => ((ColumnView)ejendomme.MainView).FocusedRowHandle = 0);
            var handle = ProgramTests.Vent(main, () => Enumerable.Range(0, tiles.RowCount).FirstOrDefault(h => ((RegnskabModel)tiles.GetRow(h)).AcRegnskabEjdId == 101), h => ((RegnskabModel)tiles.GetRow(h))?.AcRegnskabEjdId == 101);
            PaaUi(main, () => tiles.FocusedRowHandle = handle);
            var start = StandIn.Log().Length;

            Klik(main, "btnAktiverRegnskab");
            var form = Vindue<EditRegnskabForm>();
            PaaUi(main, () => Felt<LookUpEdit>(form, "lkpLeverandoer").EditValue = null);
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            Assert.DoesNotContain("AktiverRegnskab", NyLog(start));

            PaaUi(main, () =>
            {
                Felt<LookUpEdit>(form, "lkpLeverandoer").EditValue = 2;
                Felt<CheckEdit>(form, "chkBenytStraksafregning").Checked = true;
                Felt<CheckEdit>(form, "chkSpoergBruger").Checked = false;
            });
            Tryk(main, form, "btnGem");

            var log = ProgramTests.Vent(main, () => NyLog(start), l => l.Contains("HentRegnskaberFraEjendom"));
            var n = Environment.NewLine;
            var aktiver = log.IndexOf($"EXEC spValdafenKonvPrg_FC_AktiverRegnskab{n}    @ACRegnskabEjdId = 101{n}    @DSForbrugLeverandoerId = 2{n}    @AutoOpretNyAcontoPeriodeJN = J{n}    @BenytStraksafregningJN = J{n}    @SpoergBrugerJN = N{n}    @DefaultJaJN = J", StringComparison.Ordinal);
            Assert.True(aktiver >= 0, log);
            Assert.True(log.IndexOf("EXEC spValdafenKonvPrg_FC_HentRegnskaberFraEjendom", aktiver, StringComparison.Ordinal) > aktiver);
        }

        [Fact]
        public void BrugerIndstillinger_GemmesSaaSettingsSerializerLaeserDem()
        {
            var main = ProgramTests.Main();
            Klik(main, "btnBrugerIndstillinger");
            var form = Vindue<UserSettingsForm>();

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
            PaaUi(main, () => ((ColumnView)ejendomme.MainView).FocusedRowHandle = 0);
            Klik(main, "BtnEjendomApiKey");
            var form = Vindue<LeverandoerApiKeyForm>();
            var noegle = Felt<TextEdit>(form, "txtApiKey");
            Assert.Equal("ahorn-7f3a9c", (string)form.Invoke((Func<string>)(() => noegle.Text)));
            var start = StandIn.Log().Length;

            PaaUi(main, () => noegle.EditValue = " ");
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            Assert.DoesNotContain("DSForbrugEjdSetting", NyLog(start));

            PaaUi(main, () => noegle.EditValue = "ahorn-ny");
            Tryk(main, form, "btnGem");
            Assert.True(LukBesked());
            var n = Environment.NewLine;
            Assert.Contains($"    @SelskabNr = 1{n}    @EjendomNr = 10{n}    @ApiKey = ahorn-ny", NyLog(start));
        }

        [Fact]
        public void LeverandoerLogin_AfvistGemmerIntetOgTokenGemmesSomAdgangskode()
        {
            var main = ProgramTests.Main();
            Klik(main, "btnLeverandoer");
            var leverandoerer = Vindue<LeverandoerForm>();
            Klik(leverandoerer, "btnOpretLeverandoer");
            var form = Vindue<AddLeverandoerForm>();
            var navn = Felt<ComboBoxEdit>(form, "cmbLeverandoerNavn");
            ProgramTests.Vent(main, () => navn.Properties.Items.Count, n => n == 3);
            PaaUi(main, () => navn.SelectedItem = "TES");
            var start = StandIn.Log().Length;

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
                Assert.True(LukBesked());
                return login;
            }

            var afvist = LogInd("forkert");
            PaaUi(main, afvist.Close);
            // The button can be pressed again once the modal login has given the form back.
            ProgramTests.Vent(main, () => Felt<SimpleButton>(form, "btnOpretLeverandor").CanSelect, kan => kan);
            Assert.DoesNotContain("INSERT INTO [dbo].[DSForbrugLeverandoer]", NyLog(start));

            LogInd("Forbrug2025");
            var log = NyLog(start);
            Assert.Contains("INSERT INTO [dbo].[DSForbrugLeverandoer]", log);
            Assert.Contains("    @KendeTegn = T", log);
            Assert.Matches("Password>(<!\\[CDATA\\[)?[0-9a-f]{32}", log);
            PaaUi(main, leverandoerer.Close);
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
                    udgift = new AddRegnskabUdgift(new RegnskabStatusModel { DsForbrugLeverandoerAcRegnskabEjdId = regnskab, SelskabNr = 1, EjendomNr = 10 }, new IstaCostType(), new IstaFuelType(), new IstaQuantityUnitType());
                    udgift.Show();
                    Felt<LookUpEdit>(udgift, "lkpOmkostningsType").EditValue = "HEAT";
                    Felt<LookUpEdit>(udgift, "lkpKonto").EditValue = "4100";
                    Felt<TextEdit>(udgift, "txtUdgift").EditValue = "1234,50";
                    Felt<CheckEdit>(udgift, "chkPrimaerUdgiftJn").Checked = primaer;
                });
                Tryk(main, udgift, "btnGem");
            }

            Opret(11, true);
            Assert.True(LukBesked());
            Assert.DoesNotContain("INSERT INTO [dbo].[DSForbrugLeverandoerACRegnskabEjdUdgifter]", NyLog(start));

            Opret(13, true);
            var log = ProgramTests.Vent(main, () => NyLog(start), l => l.Contains("SCOPE_IDENTITY"));
            var n = Environment.NewLine;
            Assert.Contains($"    @DSForbrugLeverandoerACRegnskabEjdId = 13{n}    @DSForbrugLeverandoerACRegnskabEjdUdgifterId = 0{n}    @OmkostningsType = HEAT{n}    @Udgift = 1234.5", log);
            Assert.Contains($"    @Konto = 4100", log);
            Assert.Contains($"    @PrimaerUdgiftJN = J", log);
        }
    }
}
