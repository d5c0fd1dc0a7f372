/*
 * Tests of the archive menu controls MenuArchivio and MenuArchivioAComparsa and of the
 * cMenuArchivio behind them: choosing, defaulting and resetting the archive, daily and manual
 * backups, compaction, and which commands show. Each test first writes a fresh configuration
 * through Ambiente, so no state carries over from earlier tests through the config files or the
 * cAppConfig singleton. Protected click and event handlers are reached through small nested
 * subclasses, and private controls and timers through reflection. Dialogs are driven by
 * MessageBoxes.Answer, which takes the action, file paths for the file dialogs and DialogResults,
 * and returns the texts shown, so a test can assert on the messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AlleMex.NetControls.Tests
{
    public class ArchivioTests
    {
        /// <summary>The menu's own button and menu handlers, as its clicks run them.</summary>
        class MenuDiProva : MenuArchivio
        {
            internal void Cambio() => bCambio_Click();
            internal void SettaCome() => SettaCome_Click();
            internal void VaiA() => VaiA_Click();
            internal void Ripristina() => bRipristina_Click();
        }

        /// <summary>
        /// Muovi raises a mouse move whose arguments are all zero; the test that expects the timer
        /// to start sets Cursor.Position beforehand.
        /// </summary>
        class ComparsaDiProva : MenuArchivioAComparsa
        {
            internal bool Cambiato() => Changed();
            internal void Muovi() => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }

        /// <summary>
        /// Each file sits in its own new temporary folder, so names never clash between tests; the
        /// file's text is its name, which lets a copy be checked by content.
        /// </summary>
        static string NuovoFile(string nome)
        {
            string file = Path.Combine(Ambiente.NuovaCartella(), nome);
            File.WriteAllText(file, nome);
            return file;
        }

        /// <summary>The menu as a host's next start makes it, after the first start encrypted the configuration.</summary>
        static MenuDiProva NuovoMenu()
        {
            // The order matters: PrimoAvvio writes the shipped configuration, GetIstanza loads it
            // as a first start does, and Riavvio drops the singleton so the menu reads the files
            // as that start left them.
            Ambiente.PrimoAvvio();
            cAppConfig.GetIstanza();
            Ambiente.Riavvio();
            Ambiente.CreaArchivio();
            // Rete is set to true because the change, default and reset commands stay hidden
            // otherwise, as ReteFalseNascondeIComandiDiRete shows.
            return new MenuDiProva { Rete = true };
        }

        static string Archivio(cMenuArchivio menu)
        {
            // GetArchivio writes the path into the ref argument, so it starts empty.
            string archivio = "";
            menu.GetArchivio(ref archivio);
            return archivio;
        }

        [Fact]
        public void BackupGiornalieroUnoAlGiornoEAlPiuIGiorniPrevisti()
        {
            var menu = NuovoMenu();
            string cartella = Ambiente.NuovaCartella();
            menu.BackupPath = cartella;
            menu.BackupNumeroGiorni = 2;
            string[] vecchi = { Path.Combine(cartella, "a.mdb"), Path.Combine(cartella, "b.mdb") };
            // i = 0 dates a.mdb three days back and i = 1 dates b.mdb two days back; with
            // BackupNumeroGiorni = 2 only a.mdb is old enough to be deleted.
            for (int i = 0; i < 2; i++) { File.WriteAllText(vecchi[i], ""); File.SetLastWriteTime(vecchi[i], DateTime.Today.AddDays(-3 + i)); }

            // The backup runs while a form is shown; after waiting and pumping messages the form
            // must be enabled again.
            using (var ospite = new Form())
            {
                ospite.Show();
                Assert.True(menu.CreaCopiaBackup(false));
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                Assert.True(ospite.Enabled);
            }
            // Daily copies are named "GeoLabOK - " followed by today's long date and ".mdb".
            Assert.True(File.Exists(Path.Combine(cartella, "GeoLabOK - " + DateTime.Today.ToLongDateString() + ".mdb")));
            Assert.False(File.Exists(vecchi[0]));
            Assert.True(File.Exists(vecchi[1]));

            // A second call on the same day still returns true but adds no file: the folder holds
            // only today's copy and b.mdb.
            Assert.True(menu.CreaCopiaBackup(false));
            Assert.Equal(2, Directory.GetFiles(cartella).Length);

            // SQL Server has no backup files: no daily backup, and no error.
            menu.cmenuArchivio.Cambio(true, "/dati/GeoLabOK.mdf");
            // fatto starts true so that the Assert.False below proves the call returned false
            // rather than never ran.
            bool fatto = true;
            Assert.Empty(MessageBoxes.Answer(() => fatto = menu.CreaCopiaBackup(false)));
            Assert.False(fatto);
        }

        [Fact]
        public void CartellaDiBackupInesistenteChiedeUnAltra()
        {
            var menu = NuovoMenu();
            string cartella = Ambiente.NuovaCartella();
            menu.BackupPath = cartella;
            menu.BackupNumeroGiorni = 7;
            // The folder is removed after being set; the answer No to the single message, which
            // names that path, leaves BackupPath at CommonAppDataPath.
            Directory.Delete(cartella);
            bool fatto = true;
            var messaggi = MessageBoxes.Answer(() => fatto = menu.CreaCopiaBackup(false), DialogResult.No);
            Assert.False(fatto);
            Assert.Contains(cartella, Assert.Single(messaggi));
            Assert.Equal(Application.CommonAppDataPath, menu.BackupPath);
        }

        [Fact]
        public void CambioArchivioAccettatoOppureRifiutato()
        {
            var menu = NuovoMenu();
            string configurato = menu.cmenuArchivio.GetStringaDiConnessione();
            bool accetta = true;
            int eventi = 0;
            // The handler counts its calls and returns accetta, so the same handler can accept the
            // first change and refuse the second.
            menu.CambioArchivio += (s, e) => { eventi++; return accetta; };

            string altro = NuovoFile("Altro.mdb");
            MessageBoxes.Answer(menu.Cambio, new[] { altro });
            Assert.Equal(1, eventi);
            Assert.Equal(altro, Archivio(menu.cmenuArchivio));
            // An accepted change must not be written into the application's config file.
            Assert.DoesNotContain("Altro", File.ReadAllText(Ambiente.FileConfig));

            accetta = false;
            MessageBoxes.Answer(menu.Cambio, new[] { NuovoFile("Rifiutato.mdb") });
            Assert.Equal(2, eventi);
            // A refused change leaves the configured connection string in force.
            Assert.Equal(configurato, menu.cmenuArchivio.GetStringaDiConnessione());
        }

        [Fact]
        public void SettaComeDefaultEVaiA()
        {
            var menu = NuovoMenu();
            string principale = NuovoFile("Principale.mdb");
            menu.cmenuArchivio.Cambio(true, principale);
            // Answering Yes to the one question makes the current archive the principal one.
            Assert.Single(MessageBoxes.Answer(menu.SettaCome, DialogResult.Yes));
            Assert.True(menu.cmenuArchivio.IsPrincipale());

            menu.cmenuArchivio.Cambio(true, NuovoFile("Personale.mdb"));
            Assert.False(menu.cmenuArchivio.IsPrincipale());
            // VaiA switches back from the personal archive to the principal one.
            menu.VaiA();
            Assert.Equal(principale, Archivio(menu.cmenuArchivio));
            Assert.True(menu.cmenuArchivio.IsPrincipale());
        }

        [Fact]
        public void BackupCopiaLArchivioMaNonSuSeStesso()
        {
            var menu = NuovoMenu();
            // The archive's path as the file dialog returns it.
            string archivio = Path.Combine(cGlobaleBase.GetDirectoryDataWritable(null), "GeoLabOK.mdb");
            string copia = Path.Combine(Ambiente.NuovaCartella(), "Copia.mdb");
            bool fatto = false;
            // The dialogs get the archive's own path first and the copy's path next; the run must
            // end with the copy made, a refusal message shown and the archive unchanged.
            var messaggi = MessageBoxes.Answer(() => fatto = menu.cmenuArchivio.Backup(), new[] { archivio, copia }, DialogResult.Yes);
            Assert.True(fatto);
            Assert.Equal("archivio", File.ReadAllText(copia));
            Assert.Contains(messaggi, m => m.Contains("Operazione non consentita"));
            Assert.Equal("archivio", File.ReadAllText(archivio));
        }

        [Fact]
        public void ResetCancellaDefaultECustom()
        {
            var menu = NuovoMenu();
            string configurato = menu.cmenuArchivio.GetStringaDiConnessione();
            menu.cmenuArchivio.SettaDefault("Data Source=" + NuovoFile("Default.mdb"));
            menu.cmenuArchivio.Cambio(true, NuovoFile("Custom.mdb"));
            Assert.True(menu.cmenuArchivio.Reset());
            Assert.Equal(configurato, menu.cmenuArchivio.GetStringaDiConnessione());
            Assert.True(menu.cmenuArchivio.IsPrincipale());
        }

        [Fact]
        public void CompattaAccessSenzaJetSqlCeConIlSuoMotore()
        {
            var menu = NuovoMenu();
            Exception errore = null;
            menu.ExceptionGenerate += e => errore = e;
            // Yes confirms the compaction and OK dismisses the error; the Access compaction fails,
            // raising ExceptionGenerate, and its last message reports the error.
            var messaggi = MessageBoxes.Answer(menu.Ripristina, DialogResult.Yes, DialogResult.OK);
            Assert.NotNull(errore);
            Assert.Equal("Errore durante la Compattazione", messaggi.Last());

            string sdf = NuovoFile("GeoLabOK.sdf");
            // The .sdf file exists, so switching to it shows no message and Shrink does not throw,
            // letting Compatta return true.
            Assert.Empty(MessageBoxes.Answer(() => menu.cmenuArchivio.Cambio(true, sdf)));
            Assert.True(menu.cmenuArchivio.Compatta(false));
        }

        [Fact]
        public void CompattaNascostoPerSqlServer()
        {
            Ambiente.PrimoAvvio();
            var comparsa = new ComparsaDiProva();
            // bCompatta is private, so it is read by reflection: a .mdf archive hides it and a
            // .sdf archive shows it again.
            var compatta = (ToolStripMenuItem)typeof(MenuArchivioAComparsa).GetField("bCompatta", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comparsa);
            comparsa.cmenuArchivio.Cambio(true, "/dati/GeoLabOK.mdf");
            Assert.True(comparsa.Cambiato());
            Assert.False(compatta.Available);
            comparsa.cmenuArchivio.Cambio(true, "/dati/GeoLabOK.sdf");
            comparsa.Cambiato();
            Assert.True(compatta.Available);
        }

        [Fact]
        public void LinguettaLontanaDaZeroApreIlMenuAlPassaggioDelMouse()
        {
            Ambiente.PrimoAvvio();
            using (var form = new Form())
            {
                // The control sits away from the form's origin; Muovi is called once before it is
                // added to the form.
                var comparsa = new ComparsaDiProva { Location = new System.Drawing.Point(10, 90) };
                comparsa.Muovi();
                form.Controls.Add(comparsa);
                form.Show();
                comparsa.Refresh();
                comparsa.Refresh();
                // After painting, the tab outline in gpMenuArchivio is expected to hold six
                // points.
                Assert.Equal(6, comparsa.gpMenuArchivio.PointCount);
                // The pointer is placed 5 pixels in from the control's left edge at half its
                // height, then a mouse move must start timerComparsa.
                Cursor.Position = comparsa.PointToScreen(new System.Drawing.Point(5, comparsa.Height / 2));
                comparsa.Muovi();
                Assert.True(((Timer)typeof(MenuArchivioAComparsa).GetField("timerComparsa", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comparsa)).Enabled);
            }
        }

        [Fact]
        public void ApriPercorsoDeiBackupConExplorer()
        {
            var menu = NuovoMenu();
            // The stubs folder, four levels above the test output, is put first on PATH so
            // programs the method starts are looked up there; PATH is restored even if the
            // assertion fails.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            try { Assert.Empty(MessageBoxes.Answer(menu.cmenuArchivio.ApriPercorsoFileDiBackup)); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void NuovaCartellaDiBackupSpostaIBackup()
        {
            var menu = NuovoMenu();
            string vecchia = Ambiente.NuovaCartella(), nuova = Path.Combine(Ambiente.NuovaCartella(), "backup");
            menu.BackupPath = vecchia;
            File.WriteAllText(Path.Combine(vecchia, "GeoLabOK - ieri.mdb"), "");
            // Changing BackupPath moves existing backups: the file appears in the new folder,
            // which is created, and the old folder is left empty.
            menu.BackupPath = nuova;
            Assert.Equal(nuova, menu.BackupPath);
            Assert.True(File.Exists(Path.Combine(nuova, "GeoLabOK - ieri.mdb")));
            Assert.Empty(Directory.GetFiles(vecchia));
        }

        [Fact]
        public void ReteFalseNascondeIComandiDiRete()
        {
            Ambiente.PrimoAvvio();
            using (var form = new Form())
            {
                var menu = new MenuArchivio();
                var comparsa = new MenuArchivioAComparsa();
                form.Controls.Add(menu);
                form.Controls.Add(comparsa);
                form.Show();
                // Reads a private field and reports Visible for controls or Available for tool
                // strip items; Visible is only true once the form is shown, hence form.Show above.
                Func<object, string, bool> visibile = (c, nome) =>
                {
                    var o = c.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
                    return o is Control ? ((Control)o).Visible : ((ToolStripItem)o).Available;
                };
                Assert.False(visibile(menu, "bCambio") || visibile(menu, "bDefault") || visibile(menu, "bReset"));
                Assert.False(visibile(comparsa, "bSceltaArchivio") || visibile(comparsa, "bPrincipale") || visibile(comparsa, "bReset"));
                Assert.True(visibile(menu, "bBackup") && visibile(comparsa, "bBackups"));
                // Setting Rete to true afterwards must reveal the network commands on both
                // controls.
                menu.Rete = comparsa.Rete = true;
                Assert.True(visibile(menu, "bCambio") && visibile(menu, "bDefault") && visibile(menu, "bReset"));
                Assert.True(visibile(comparsa, "bSceltaArchivio") && visibile(comparsa, "bPrincipale") && visibile(comparsa, "bReset"));
            }
        }

        [Fact]
        public void StringaDiConnessioneCustomPoiDefaultPoiConfigurata()
        {
            var menu = NuovoMenu().cmenuArchivio;
            // The configured string resolves |DataDirectory| to the writable data folder.
            Assert.Equal(Ambiente.StringaConfigurata.Replace("|DataDirectory|", cGlobaleBase.GetDirectoryDataWritable(null)), menu.GetStringaDiConnessione());
            Assert.True(menu.IsPrincipale());

            string predefinito = NuovoFile("Default.mdb"), personale = NuovoFile("Personale.mdb");
            // Precedence is personal, then default, then configured; a default archive still
            // counts as principal.
            menu.SettaDefault(Ambiente.StringaConfigurata.Replace(@"|DataDirectory|/GeoLabOK.mdb", predefinito));
            Assert.Equal(predefinito, Archivio(menu));
            Assert.True(menu.IsPrincipale());

            menu.Cambio(true, personale);
            Assert.Equal(personale, Archivio(menu));
            Assert.False(menu.IsPrincipale());

            // Once the personal file is deleted the menu falls back to the default archive and is
            // principal again.
            File.Delete(personale);
            Assert.Equal(predefinito, Archivio(menu));
            Assert.True(menu.IsPrincipale());
        }
    }
}
