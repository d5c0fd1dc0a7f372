using System;
using System.IO;
using System.Windows.Forms;

namespace AlleMex
{
    class cGlobaleBase
    {
        /// <summary>
        /// Cartella dei dati scrivibile dell'applicazione (dati locali dell'utente\Società\Prodotto
        /// [\SottoCartella]), creata se manca. È la cartella che |DataDirectory| indica nelle
        /// stringhe di connessione.
        /// </summary>
        internal static string GetDirectoryDataWritable(string SottoCartella)
        {
            string Cartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName, Application.ProductName);
            if (SottoCartella != null) Cartella = Path.Combine(Cartella, SottoCartella);
            Directory.CreateDirectory(Cartella);
            return Cartella;
        }
    }
}
