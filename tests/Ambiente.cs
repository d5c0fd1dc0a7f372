using System;
using System.IO;
using System.Reflection;

namespace AlleMex.NetControls.Tests
{
    /// <summary>
    /// Test helper: the test exe's own configuration, as a host's first or next start finds it.
    /// </summary>
    static class Ambiente
    {
        internal const string StringaConfigurata = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|/GeoLabOK.mdb";

        internal static string FileConfig => AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        internal static string FileStringhe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConnectionStrings.config");

        /// <summary>First start: the plain configuration as shipped, and no instance yet.</summary>
        internal static void PrimoAvvio()
        {
            File.WriteAllText(FileConfig, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <connectionStrings configSource=\"ConnectionStrings.config\" />\n</configuration>\n");
            File.WriteAllText(FileStringhe, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<connectionStrings>\n  <add name=\"StringaDiConnessione\" connectionString=\"" + StringaConfigurata + "\" />\n</connectionStrings>\n");
            Riavvio();
        }

        /// <summary>Next start: the configuration as the last run left it.</summary>
        internal static void Riavvio()
        {
            typeof(cAppConfig).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>The configured archive, in the writable data folder, made anew.</summary>
        internal static string CreaArchivio()
        {
            string archivio = Path.Combine(cGlobaleBase.GetDirectoryDataWritable(null), "GeoLabOK.mdb");
            File.WriteAllText(archivio, "archivio");
            return archivio;
        }

        internal static string NuovaCartella()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "allemex-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            return cartella;
        }
    }
}
