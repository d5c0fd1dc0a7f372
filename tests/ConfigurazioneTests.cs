/*
 * Tests how cAppConfig reads the connection string across simulated runs that Ambiente prepares.
 * PrimoAvvio sets up a first run and Riavvio a later one, and each test reads through
 * cAppConfig.GetIstanza afterwards. MessageBoxes.Answer collects any error box. The file also
 * checks how cTipoDatabase picks a database kind from a connection string, and that HolidayEvent
 * cloning gives an independent copy.
 */
using System.IO;
using System.Windows.Forms;
using AlleMex.NetControls.NORSAFEN_Calendar;
using Xunit;

namespace AlleMex.NetControls.Tests
{
    public class ConfigurazioneTests
    {
        [Fact]
        public void PrimoAvvioCriptaLaStringaEIlSecondoLaRilegge()
        {
            // On a first run the stored string must come back unchanged. It must also be written
            // encrypted: the plain marker text is gone from the strings file, and the config says
            // isencript true.
            Ambiente.PrimoAvvio();
            string letta = null;
            var messaggi = MessageBoxes.Answer(() => letta = cAppConfig.GetIstanza().StringaDiConnessione);
            Assert.Empty(messaggi);
            Assert.Equal(Ambiente.StringaConfigurata, letta);
            Assert.DoesNotContain("GeoLabOK", File.ReadAllText(Ambiente.FileStringhe));
            Assert.Contains("isencript=\"true\"", File.ReadAllText(Ambiente.FileConfig).ToLowerInvariant());

            Ambiente.Riavvio();
            string salvato = File.ReadAllText(Ambiente.FileStringhe);
            messaggi = MessageBoxes.Answer(() => letta = cAppConfig.GetIstanza().StringaDiConnessione);
            Assert.Empty(messaggi);
            Assert.Equal(Ambiente.StringaConfigurata, letta);
            // The second run must read the encrypted string without rewriting the strings file, so
            // its contents must match byte for byte.
            Assert.Equal(salvato, File.ReadAllText(Ambiente.FileStringhe));

            // A file that cannot be read: the error is shown, and there is no string.
            File.WriteAllText(Ambiente.FileConfig, "<configuration>");
            // The config is truncated to an unclosed root element, so reading it must fail with
            // one box and a null string.
            Ambiente.Riavvio();
            letta = "non letta";
            Assert.Single(MessageBoxes.Answer(() => letta = cAppConfig.GetIstanza().StringaDiConnessione));
            Assert.Null(letta);
        }

        [Fact]
        public void TestoNonCriptatoDaCryptographyNonSiDecripta()
        {
            Ambiente.PrimoAvvio();
            cAppConfig.GetIstanza();
            // Inserts a custom string written as plain text rather than produced by the library's
            // encryption, so decrypting it must fail: null and one box.
            File.WriteAllText(Ambiente.FileConfig, File.ReadAllText(Ambiente.FileConfig).Replace("<AlleMex ", "<AlleMex StringaDiConnessioneCustom=\"QUJDRA==\" "));
            Ambiente.Riavvio();
            string custom = "non letto";
            var messaggi = MessageBoxes.Answer(() => custom = cAppConfig.GetIstanza().StringaDiConnessioneCustom);
            Assert.Null(custom);
            Assert.Single(messaggi);
        }

        [Fact]
        public void TipoDatabaseDallaStringa()
        {
            // ".sdf.mdb" gives Access, so the final extension decides; ".SDF" shows the match
            // ignores case; null and text with no file give Nessuno.
            Assert.Equal(cTipoDatabase.eTipoDatabase.Access, cTipoDatabase.CalcolaTipoDataBase(@"Data Source=C:\a.sdf.mdb"));
            Assert.Equal(cTipoDatabase.eTipoDatabase.SQLServerCE, cTipoDatabase.CalcolaTipoDataBase("Data Source=/a/b.SDF"));
            Assert.Equal(cTipoDatabase.eTipoDatabase.SQLServer, cTipoDatabase.CalcolaTipoDataBase("AttachDbFilename=/a/b.mdf"));
            Assert.Equal(cTipoDatabase.eTipoDatabase.Nessuno, cTipoDatabase.CalcolaTipoDataBase(null));
            Assert.Equal(cTipoDatabase.eTipoDatabase.Nessuno, cTipoDatabase.CalcolaTipoDataBase("nessun archivio"));
        }

        [Fact]
        public void CloneDiHolidayEventEUnaCopiaIndipendente()
        {
            // Changing the copy's name and disposing its font must leave the original untouched,
            // with its font still size 8. The copy keeps HolidayEvent's defaults.
            var festa = new HolidayEvent { EventName = "Natale" };
            var copia = (cEvent)festa.Clone();
            copia.EventName = "Santo Stefano";
            copia.EventFont.Dispose();

            Assert.IsType<HolidayEvent>(copia);
            Assert.Equal("Natale", festa.EventName);
            Assert.Equal(8, festa.EventFont.Size);
            Assert.True(copia.ReadOnlyEvent && copia.IgnoreTimeComponent && copia.Rank == 1 && copia.EventLengthInMinuts == 3600);
            Assert.Equal(System.DateTime.MaxValue, copia.ExpiryDay);
        }
    }
}
