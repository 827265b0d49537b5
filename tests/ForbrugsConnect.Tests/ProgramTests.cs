using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile;
using ForbrugsConnectDAL.Model;
using Xunit;

namespace ForbrugsConnect.Tests
{
    /// <summary>
    /// The program as its users start it (Program.Main with dbid and admin), against the SQL
    /// Server stand-in, in the test's own display.
    /// </summary>
    public class ProgramTests
    {
        private static Form _main;
        private static bool _svarer = true;

        /// <summary>
        /// Starts Program.Main once on its own UI thread and waits for the main window.
        /// </summary>
        internal static Form Main()
        {
            StandIn.Ensure();
            if (_main != null)
            {
                // A UI thread that no longer answers fails the tests after it at once, instead of
                // hanging the run.
                _svarer = _svarer && _main.BeginInvoke((Action)(() => { })).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30));
                Assert.True(_svarer, "Programmets UI-tråd svarer ikke");
                return _main;
            }
            var program = Assembly.Load("ForbrugsConnect").GetType("ForbrugsConnect.Program");
            var thread = new Thread(() => program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "dbid=" + StandIn.DbId, "admin", "server=" + StandIn.ServicesUrl.Substring(7), "protocol=http" } })) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            for (var i = 0; i < 300 && _main == null; i++)
            {
                Thread.Sleep(100);
                _main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ForbrugsConnectMain" && f.Visible);
            }
            Assert.NotNull(_main);
            // The window lists the properties in its Load, and then the first property's accounts
            // as tiles; wait until both have run.
            var ejendomme = Felt<GridControl>(_main, "ejendomGridControl");
            Vent(_main, () => ((ColumnView)ejendomme.MainView).RowCount, n => n > 0);
            Vent(_main, () => Felt<TileView>(_main, "tileViewLayout").RowCount, n => n > 0);
            return _main;
        }

        internal static T Felt<T>(Form form, string navn)
        {
            return (T)form.GetType().GetField(navn, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static T PaaUi<T>(Form form, Func<T> func)
        {
            return (T)form.Invoke(func);
        }

        /// <summary>
        /// Reads the value on the UI thread until it fits, for at most ten seconds.
        /// </summary>
        internal static T Vent<T>(Form form, Func<T> func, Func<T, bool> fits)
        {
            var value = PaaUi(form, func);
            for (var i = 0; i < 100 && !fits(value); i++)
            {
                Thread.Sleep(100);
                value = PaaUi(form, func);
            }
            return value;
        }

        [Fact]
        public void Hovedvinduet_ViserEjendommeOgRegnskaberForDenValgteEjendom()
        {
            var main = Main();
            var ejendomme = Felt<GridControl>(main, "ejendomGridControl");
            var tiles = Felt<TileView>(main, "tileViewLayout");

            var navne = PaaUi(main, () => Enumerable.Range(0, ((ColumnView)ejendomme.MainView).RowCount)
                .Select(h => ((EjendomModel)((ColumnView)ejendomme.MainView).GetRow(h)).EjendomNavn).ToList());
            Assert.Equal(new[] { "Ahornparken", "Bøgely", "Cedergården" }, navne);

            PaaUi(main, () => ((ColumnView)ejendomme.MainView).FocusedRowHandle = 1);
            // The tiles reload on a timer once the focus has settled.
            var regnskaber = Vent(main, () => Enumerable.Range(0, tiles.RowCount).Select(h => (RegnskabModel)tiles.GetRow(h)).ToList(), r => r.Any(m => m.EjendomNr == 20));
            Assert.Equal(new[] { 201, 202 }, regnskaber.Select(r => r.AcRegnskabEjdId).OrderBy(i => i));
            Assert.All(regnskaber, r => Assert.Equal(20, r.EjendomNr));
            // The new tiles' first account is focused, and the status bar shows its last sync.
            Assert.Equal("Sidst synkroniseret: 20-11-2025 05:30:00", Vent(main, () => Felt<BarStaticItem>(main, "txtSidsteSync").Caption, c => c.Contains("20-11-2025")));
        }
    }
}
