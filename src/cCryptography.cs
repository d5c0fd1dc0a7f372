using System;
using System.Security.Cryptography;
using System.Text;

namespace AlleMex
{
    /// <summary>
    /// Cifratura simmetrica delle stringhe di connessione salvate nel file di configurazione.
    /// Il testo cifrato è Base64 (IV, dati AES-CBC e HMAC-SHA256), quindi sta in un attributo XML.
    /// </summary>
    class cCryptography
    {
        private static readonly byte[] Sale = Encoding.UTF8.GetBytes("AlleMex.NetControls.cCryptography");
        private const string Frase = "AlleMex NetControls StringaDiConnessione";
        private const int LunghezzaIV = 16, LunghezzaFirma = 32;

        private readonly byte[] ChiaveCifratura;
        private readonly byte[] ChiaveFirma;

        /// <param name="ChiavePerUtente">true lega la chiave all'utente corrente; false usa la chiave
        /// dell'applicazione, la stessa per tutti gli utenti che leggono il file di configurazione.</param>
        internal cCryptography(bool ChiavePerUtente)
        {
            string Password = ChiavePerUtente ? Frase + "|" + Environment.UserDomainName + "\\" + Environment.UserName : Frase;
            using (var Derivazione = new Rfc2898DeriveBytes(Password, Sale, 1000))
            {
                ChiaveCifratura = Derivazione.GetBytes(32);
                ChiaveFirma = Derivazione.GetBytes(32);
            }
        }

        internal string Crypt(string Testo)
        {
            using (var Aes = new AesManaged { Key = ChiaveCifratura })
            {
                Aes.GenerateIV();
                byte[] Dati = Encoding.UTF8.GetBytes(Testo);
                byte[] Cifrato;
                using (var Cifratore = Aes.CreateEncryptor()) Cifrato = Cifratore.TransformFinalBlock(Dati, 0, Dati.Length);

                byte[] Risultato = new byte[LunghezzaIV + Cifrato.Length + LunghezzaFirma];
                Buffer.BlockCopy(Aes.IV, 0, Risultato, 0, LunghezzaIV);
                Buffer.BlockCopy(Cifrato, 0, Risultato, LunghezzaIV, Cifrato.Length);
                byte[] Firma = CalcolaFirma(Risultato, LunghezzaIV + Cifrato.Length);
                Buffer.BlockCopy(Firma, 0, Risultato, LunghezzaIV + Cifrato.Length, LunghezzaFirma);
                return Convert.ToBase64String(Risultato);
            }
        }

        /// <summary>
        /// Throws FormatException or CryptographicException for text that Crypt did not make.
        /// </summary>
        internal string DeCrypt(string TestoCifrato)
        {
            byte[] Dati = Convert.FromBase64String(TestoCifrato);
            int LunghezzaCifrato = Dati.Length - LunghezzaIV - LunghezzaFirma;
            if (LunghezzaCifrato <= 0 || LunghezzaCifrato % 16 != 0) throw new CryptographicException("Testo cifrato non valido");

            byte[] Firma = CalcolaFirma(Dati, LunghezzaIV + LunghezzaCifrato);
            int Differenze = 0;
            for (int i = 0; i < LunghezzaFirma; i++) Differenze |= Firma[i] ^ Dati[LunghezzaIV + LunghezzaCifrato + i];
            if (Differenze != 0) throw new CryptographicException("Testo cifrato non valido");

            byte[] IV = new byte[LunghezzaIV];
            Buffer.BlockCopy(Dati, 0, IV, 0, LunghezzaIV);
            using (var Aes = new AesManaged { Key = ChiaveCifratura, IV = IV })
            using (var Decifratore = Aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(Decifratore.TransformFinalBlock(Dati, LunghezzaIV, LunghezzaCifrato));
            }
        }

        private byte[] CalcolaFirma(byte[] Dati, int Lunghezza)
        {
            using (var Hmac = new HMACSHA256(ChiaveFirma)) return Hmac.ComputeHash(Dati, 0, Lunghezza);
        }
    }
}
