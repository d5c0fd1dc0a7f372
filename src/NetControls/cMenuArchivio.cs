/*
 * Keeps track of which database file the application works on (Access, SQL Server LocalDB or SQL
 * Server Compact) and handles picking, backing up, compacting and rotating daily copies of that
 * file. The active connection string is chosen from three strings held by the shared cAppConfig
 * instance: a custom one, then a default one, then the base one. Most methods work on file paths
 * taken from those strings, with the |DataDirectory| token replaced by the writable data
 * directory. The instance must be built with DesignMode false so that Attivazione loads the config
 * and works out _TipoDatabase before any other member is used.
 */
using System;
using JRO;
using System.Collections.Generic;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using NetSpell.SpellChecker.Spelling;
using Frm = System.Windows.Forms;
using AlleMex.NetControls.Multilanguage;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace AlleMex.NetControls
{
    /// <summary>
    /// Every switch on _TipoDatabase chooses how a connection string is parsed and which file
    /// extensions count as archives or backups, so the methods only behave consistently after
    /// _TipoDatabase matches the active archive.
    /// </summary>
    public class cMenuArchivio
    {

        /// <summary>
        /// Template strings used by Cambio when the chosen file's type differs from the type of the
        /// base connection string. Only the data source or attached file is replaced. Every other
        /// setting comes from the template.
        /// </summary>
        private const string Connesione_Access = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\GeoLabOK.mdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
        private const string Connesione_SqlServer = @"Data Source=(LocalDB)\MSSQLLocalDB;AttachDbFilename=|DataDirectory|\GeoLabOK.mdf;Integrated Security=True;Connect Timeout=30";
        private const string Connesione_SqlServerCE = @"Data Source=|DataDirectory|\GeoLabOK.sdf";


        /// <summary>
        /// How many daily backups are kept in BackupPath. CreaCopiaBackup does nothing and returns
        /// true when this is zero or negative.
        /// </summary>
        private int _BackupNumeroGiorni = 0;
        public int BackupNumeroGiorni { get { return _BackupNumeroGiorni; } set { if (_BackupNumeroGiorni != value) { _BackupNumeroGiorni = value; } } }


        private string _BackupPath = "";
        /// <summary>
        /// Null or empty values are ignored. At design time the value is stored as is. At runtime
        /// CambioBackupPath moves the existing backups into the new folder and sets the field in
        /// its finally block.
        /// </summary>
        public string BackupPath { get { return _BackupPath; } set { if (string.IsNullOrEmpty(value)) { return; } else if (_BackupPath != value) { if (DesignMode) { _BackupPath = value; } else { CambioBackupPath(value); } } } }


        private bool _Rete = false;
        internal bool Rete { get { return _Rete; } set { if (_Rete != value) { _Rete = value; } } }

        /// <summary>
        /// Starts as Access and is recomputed from the base connection string in Attivazione and
        /// from the chosen file name in Cambio.
        /// </summary>
        private cTipoDatabase.eTipoDatabase _TipoDatabase = cTipoDatabase.eTipoDatabase.Access;
        internal cTipoDatabase.eTipoDatabase TipoDatabase { get { return _TipoDatabase; } set { _TipoDatabase = value; } }

        /// <summary>
        /// Base connection string from the config. It is used when neither a default nor a custom
        /// string is stored, and as the template source in Cambio.
        /// </summary>
        internal string StringaDiConnessione { get { return MyAppConfig.StringaDiConnessione; } }

        /// <summary>
        /// Principal archive chosen by the user. A failure in the setter is reported through
        /// cErrore with code 1 and not rethrown, so the caller cannot tell that the value was not
        /// saved.
        /// </summary>
        private string StringaDiConnessioneDefault
        {
            get { return MyAppConfig.StringaDiConnessioneDefault; }
            set { try { MyAppConfig.StringaDiConnessioneDefault = value; } catch (Exception ex) { cErrore.Errore(this, 1, ex); } }
        }

        /// <summary>
        /// Custom archive string. GetStringaDiConnessione gives it priority over the default.
        /// Writing an empty string falls back to the default.
        /// </summary>
        private string StringaDiConnessioneCustom
        {
            get { return MyAppConfig.StringaDiConnessioneCustom; }
            set { try { MyAppConfig.StringaDiConnessioneCustom = value; } catch (Exception ex) { cErrore.Errore(this, 2, ex); } }
        }

        /// <summary>
        /// Opens Windows Explorer on the backup folder. Any failure to start the process goes to
        /// cErrore with code 21.
        /// </summary>
        internal void ApriPercorsoFileDiBackup()
        {
            try
            {
                System.Diagnostics.Process.Start("explorer", BackupPath);
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 21, ex);
            }
        }

        /// <summary>
        /// Returns null both for null input and when encryption fails, so callers cannot tell the
        /// two cases apart.
        /// </summary>
        private string CriptaStringa(string Stringa)
        {
            try
            {
                if (Stringa == null) { return null; }
                cCryptography cry = new cCryptography(false);
                return cry.Crypt(Stringa);
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 3, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns null when decryption fails. The failure is reported to cErrore with code 4.
        /// </summary>
        private string DecriptaStringa(string Stringa)
        {
            try
            {
                cCryptography cry = new cCryptography(false);
                return cry.DeCrypt(Stringa);

            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 4, ex);
                return null;
            }
        }

        /// <summary>
        /// Stays true until Attivazione runs. While it is true MyAppConfig stays null, so any
        /// property that reads the config throws NullReferenceException.
        /// </summary>
        bool DesignMode = true;


        public cMenuArchivio(bool DesignMode) { Attivazione(DesignMode); }

        /// <summary>
        /// Runs from the constructor. Exceptions are reported to cErrore with code 7 and leave the
        /// instance partly initialised.
        /// </summary>
        private void Attivazione(bool designMode)
        {
            try
            {
                this.DesignMode = designMode;
                if (this.DesignMode) { return; }
                MyAppConfig = cAppConfig.GetIstanza();
                if (MyAppConfig == null) { return; }

                // The database type is inferred from the base connection string, not from the
                // custom or default one.
                _TipoDatabase= cTipoDatabase.CalcolaTipoDataBase(MyAppConfig.StringaDiConnessione);
                // Writes the field directly instead of going through the BackupPath setter, which
                // at runtime would call CambioBackupPath and try to move files.
                if (string.IsNullOrEmpty(BackupPath)) { _BackupPath = Application.CommonAppDataPath; }
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 7, ex);
            }
        }


        /// <summary>
        /// Goes through the setter on purpose: at runtime any backups in the current folder are
        /// moved into the common application data folder.
        /// </summary>
        private void ResettaBackupPath() { BackupPath = Application.CommonAppDataPath; }

        /// <summary>
        /// The filter always offers all three archive kinds, so the user can switch database type.
        /// Cambio then recomputes the type from the file that was picked.
        /// </summary>
        private void InizializzaOpen(OpenFileDialog openFileDialogArchivio, cTipoDatabase.eTipoDatabase Tipo)
        {
            // The pattern *.md* matches both .mdb and .mdf files under the Access entry.
            openFileDialogArchivio.Filter = NetControlsResources.ArchivioAccess + "|*.md*";
            openFileDialogArchivio.Filter += "|Archivio SQL Server |*.mdf";
            openFileDialogArchivio.Filter += "|" + NetControlsResources.ArchivioSQLServerCompactEdition + "|*.sdf;";

            openFileDialogArchivio.AddExtension = false;
            openFileDialogArchivio.AutoUpgradeEnabled = true;
            openFileDialogArchivio.CheckFileExists = true;
            openFileDialogArchivio.CheckPathExists = true;
            openFileDialogArchivio.DereferenceLinks = true;

            var Archivio = "";
            // Preselects the current archive path. The return value is ignored, so the path is
            // shown even when that file does not exist.
            GetArchivio(ref Archivio);
            
            openFileDialogArchivio.FileName = Archivio;

            openFileDialogArchivio.Multiselect = false;
            openFileDialogArchivio.RestoreDirectory = false;
            openFileDialogArchivio.ShowReadOnly = false;
            openFileDialogArchivio.SupportMultiDottedExtensions = false;
            openFileDialogArchivio.Title = NetControlsResources.SceltaArchivioLavoro;
            openFileDialogArchivio.ValidateNames = true;

        }

        /// <summary>
        /// Reads the file path according to _TipoDatabase only to find out whether it holds the
        /// |DataDirectory| token. If it does, the token is replaced across the whole string. For
        /// example, "Data Source=|DataDirectory|\GeoLabOK.sdf" becomes a string that uses the
        /// writable data directory. Returns null when the string cannot be parsed.
        /// </summary>
        private string GetStringaDiConnessioneDaStringa(string Stringa)
        {

            string Percorso = null;
            try
            {
                switch (_TipoDatabase)
                {
                    case cTipoDatabase.eTipoDatabase.Access:
                        OleDbConnectionStringBuilder scbAccess = new OleDbConnectionStringBuilder(Stringa);
                        Percorso = scbAccess.DataSource;
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServer:
                        SqlConnectionStringBuilder scbSQLServer = new SqlConnectionStringBuilder(Stringa);
                        Percorso = scbSQLServer.AttachDBFilename;
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServerCE:
                        SqlConnectionStringBuilder scbSQLServerCE = new SqlConnectionStringBuilder(Stringa);
                        Percorso = scbSQLServerCE.DataSource;
                        break;
                }
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 11, ex);
                return null;
            }
            // A null result means the token was absent, and the string is returned unchanged.
            string DataDirectory = CambioDataDirectoryDaPathArchivio(ref Percorso);
            if (DataDirectory != null) { Stringa = Stringa.Replace("|DataDirectory|", DataDirectory); }

            return Stringa;
        }

        /// <summary>
        /// The writable data directory supplied by cGlobaleBase. It stands in for the
        /// |DataDirectory| token everywhere in this class.
        /// </summary>
        public string GetDirectoryConfiguration()
        {
            var def_Files = cGlobaleBase.GetDirectoryDataWritable(null);
            return def_Files;
        }

        /// <summary>
        /// Replaces the token in the path passed by ref. Returns the directory it used, or null
        /// when the path had no token, so callers know whether anything was substituted.
        /// </summary>
        private string CambioDataDirectoryDaPathArchivio(ref string PathArchivio)
        {
            string DataDirectory = null;
            if (PathArchivio.Contains("DataDirectory"))
            {
                DataDirectory = GetDirectoryConfiguration(); 
                PathArchivio = PathArchivio.Replace("|DataDirectory|", DataDirectory);
            }
            return DataDirectory;
        }

        private void InizializzaFolder(FolderBrowserDialog folderBrowserDialogArchivio) { folderBrowserDialogArchivio.ShowNewFolderButton = true; }

        /// <summary>
        /// Returns the file path held by a connection string for the current type, with
        /// |DataDirectory| resolved. Returns null on a parse error or for a type outside the
        /// switch.
        /// </summary>
        private string GetArchivioDaStringa(string Stringa)
        {
 
            try
            {
                var Archivio = "";

                switch (_TipoDatabase)
                {
                    case cTipoDatabase.eTipoDatabase.Access:
                        OleDbConnectionStringBuilder scbAccess = new OleDbConnectionStringBuilder(Stringa);
                        Archivio = scbAccess.DataSource;
                        // Handles a DataSource value that itself contains several ';' parts. The
                        // first part containing "DATA SOURCE" is kept, and only its text after '='
                        // when it has one. A plain path has no such part and passes through
                        // unchanged.
                        string[] Archivi = Archivio.Split(';');
                        foreach (string a in Archivi)
                        {
                            if (a.ToUpper().Contains("DATA SOURCE"))
                            {
                                Archivio = a;
                                if (!a.Contains("=")) { break; }
                                Archivio = a.Substring(a.ToUpper().IndexOf("=") + 1); break;
                            }
                        }
                        CambioDataDirectoryDaPathArchivio(ref Archivio);
                        return Archivio;
                    case cTipoDatabase.eTipoDatabase.SQLServer:
                        SqlConnectionStringBuilder scbSQLServer = new SqlConnectionStringBuilder(Stringa);
                        Archivio = scbSQLServer.AttachDBFilename;
                        CambioDataDirectoryDaPathArchivio(ref Archivio);
                        return Archivio;
                    case cTipoDatabase.eTipoDatabase.SQLServerCE:
                        SqlConnectionStringBuilder scbSQLServerCE = new SqlConnectionStringBuilder(Stringa);
                        Archivio = scbSQLServerCE.DataSource;
                        CambioDataDirectoryDaPathArchivio(ref Archivio);
                        return Archivio;
                }
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 12, ex);
                return null;
            }
            return null;

        }

        /// <summary>
        /// True when the stored default equals the resolved active string, or when neither default
        /// nor custom is stored. A custom string with no default gives false.
        /// </summary>
        public bool IsPrincipale()
        {
            try
            {
                if (!String.IsNullOrEmpty(StringaDiConnessioneDefault)) { return StringaDiConnessioneDefault == GetStringaDiConnessione(); }
                if (!String.IsNullOrEmpty(StringaDiConnessioneCustom)) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 13, ex);
                return false;
            }
        }

        /// <summary>
        /// Sets FileArchivio to the resolved path even when the file is missing, and then returns
        /// false. With Testa true the user also sees the path and the connection string. Exceptions
        /// are reported to cErrore with code 14.
        /// </summary>
        public bool GetArchivio(ref string FileArchivio, bool Testa = false)
        {
            try
            {
                string Stringa = GetStringaDiConnessione( Testa);
                FileArchivio = GetArchivioDaStringa(Stringa);

                if (!File.Exists(FileArchivio))
                {
                    if (Testa)
                    {
                        MessageBox.Show(string.Format(NetControlsResources.ArchivioNonEsiste, FileArchivio) + "\nCS: '" + Stringa +"'");
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 14, ex);
                return false;
            }
        }

        /// <summary>
        /// File name with its extension, for example "GeoLabOK.mdb". Null when the archive file
        /// does not exist.
        /// </summary>
        private string GetNomeArchivio()
        {
            try
            {
                string FileArchivio = "";
                if (!GetArchivio(ref FileArchivio)) { return null; }
                return Path.GetFileName(FileArchivio);
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 15, ex);
                return null;
            }
        }

        /// <summary>
        /// Priority is custom, then default, then base. Only the base string has |DataDirectory|
        /// resolved here; custom and default strings are used exactly as stored.
        /// </summary>
        public string GetStringaDiConnessione(bool Testa = false)
        {
            try
            {
                string Stringa="";

                if (!String.IsNullOrEmpty(StringaDiConnessioneCustom)) { Stringa = StringaDiConnessioneCustom; }
                else if (!String.IsNullOrEmpty(StringaDiConnessioneDefault)) { Stringa = StringaDiConnessioneDefault; }
                else { 
                    Stringa = StringaDiConnessione; 
                    Stringa = GetStringaDiConnessioneDaStringa(Stringa); 
                }
                var ArchivioDaVerificare = "";
                switch (_TipoDatabase)
                {
                    case cTipoDatabase.eTipoDatabase.Access:
                        OleDbConnectionStringBuilder scbAccess = new OleDbConnectionStringBuilder(Stringa);
                        ArchivioDaVerificare = scbAccess.DataSource;
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServer:
                        SqlConnectionStringBuilder scbSQLServer = new SqlConnectionStringBuilder(Stringa);
                        ArchivioDaVerificare = scbSQLServer.AttachDBFilename;
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServerCE:
                        SqlConnectionStringBuilder scbSQLServerCE = new SqlConnectionStringBuilder(Stringa);
                        ArchivioDaVerificare = scbSQLServerCE.DataSource;
                        break;
                }

                // When the file is missing, VaiADefault clears the custom string, or lets the user
                // pick a new default when Testa is true. Resolution then starts again. If
                // VaiADefault fails, the unverified string is returned.
                if (!File.Exists(ArchivioDaVerificare))
                {

                    if (!this.VaiADefault(Testa)) return Stringa;


                    return GetStringaDiConnessione(Testa);

                }
                return Stringa;

            }
            catch (Exception)
            {
                // On any exception the raw base string is returned, with |DataDirectory|
                // unresolved.
                return StringaDiConnessione;
            }
        }

        /// <summary>
        /// Stores a connection string pointing at FileName in the custom or default slot. When the
        /// new type equals the base string's type, the base string is the template, so its other
        /// settings such as a password are kept. Otherwise a built-in constant is used. Returns
        /// true for every input.
        /// </summary>
        internal bool Cambio(bool Custom, string FileName)
        {

            // TipoDatabase, read in the branches below, returns this newly computed value. Each
            // branch therefore compares the new file's type with the base string's type.
            _TipoDatabase = cTipoDatabase.CalcolaTipoDataBase(FileName);

            cTipoDatabase.eTipoDatabase TipoDB = cTipoDatabase.CalcolaTipoDataBase(this.StringaDiConnessione);

            switch (_TipoDatabase)
            {
                case cTipoDatabase.eTipoDatabase.Access:
                    OleDbConnectionStringBuilder scbAccess = null;
                    if (TipoDatabase == TipoDB)
                    {
                        scbAccess = new OleDbConnectionStringBuilder(StringaDiConnessione);
                    }
                    else
                    {
                        scbAccess = new OleDbConnectionStringBuilder(Connesione_Access);
                    }
                    scbAccess.DataSource = FileName;
                    if (Custom)
                    {
                        StringaDiConnessioneCustom = scbAccess.ConnectionString;
                    }
                    else
                    {
                        StringaDiConnessioneDefault = scbAccess.ConnectionString;
                    }
                    break;
                case cTipoDatabase.eTipoDatabase.SQLServer:
                    SqlConnectionStringBuilder scbSQLServer = null;
                    if (TipoDatabase == TipoDB)
                    {
                        scbSQLServer = new SqlConnectionStringBuilder(StringaDiConnessione);
                    }
                    else
                    {
                        scbSQLServer = new SqlConnectionStringBuilder(Connesione_SqlServer);
                    }

                    scbSQLServer.AttachDBFilename = FileName;
                    if (Custom)
                    {
                        StringaDiConnessioneCustom = scbSQLServer.ConnectionString;
                    }
                    else
                    {
                        StringaDiConnessioneDefault = scbSQLServer.ConnectionString;
                    }
                    break;
                case cTipoDatabase.eTipoDatabase.SQLServerCE:
                    SqlConnectionStringBuilder scbSQLServerCE = null;
                    if (TipoDatabase == TipoDB)
                    {
                        scbSQLServerCE = new SqlConnectionStringBuilder(StringaDiConnessione);
                    }
                    else
                    {
                        scbSQLServerCE = new SqlConnectionStringBuilder(Connesione_SqlServerCE);
                    }

                    scbSQLServerCE.DataSource = FileName;
                    if (Custom)
                    {
                        StringaDiConnessioneCustom = scbSQLServerCE.ConnectionString;
                    }
                    else
                    {
                        StringaDiConnessioneDefault = scbSQLServerCE.ConnectionString;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the user cancels the dialog. Otherwise the result comes from the
        /// file-based overload.
        /// </summary>
        public bool Cambio(bool Custom)
        {
            OpenFileDialog Dialogo = new OpenFileDialog();
            InizializzaOpen(Dialogo, _TipoDatabase);
            if (Dialogo.ShowDialog() != DialogResult.OK) { return false; }

            var FileName = Dialogo.FileName;
            return Cambio(Custom, FileName);

        }

        /// <summary>
        /// Switches back to the default archive by emptying the custom string. This only happens
        /// when the default archive file exists or the user picks a new default. Returns false
        /// otherwise.
        /// </summary>
        internal bool VaiADefault(bool Testa)
        {
            string Archivio = GetArchivioDaStringa(StringaDiConnessioneDefault);
            // An empty result means no default is stored, so the path comes from the base
            // connection string.
            if (Archivio == "")
            {
                Archivio = GetArchivioDaStringa(StringaDiConnessione);
                CambioDataDirectoryDaPathArchivio(ref Archivio);
            }
            if (!File.Exists(Archivio))
            {
                if (Testa)
                {
                    // Only asks the user when Testa is true. Yes opens the file dialog through
                    // Cambio(false), which stores a new default.
                    if (MessageBox.Show(string.Format(NetControlsResources.ArchivioDefaultNonEesiste, Archivio), NetControlsResources.Richiesta, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!this.Cambio(false)) { return false; }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            // With custom empty, the next GetStringaDiConnessione call goes on to the default
            // string.
            StringaDiConnessioneCustom = "";
            return true;

        }

        /// <summary>
        /// Proposes the current archive's file name, meaning the text after the last backslash. SQL
        /// Server gets no filter, because only Access and Compact files are offered as backup
        /// targets.
        /// </summary>
        private void InizializzaSaveFile(SaveFileDialog Dialogo)
        {
            Dialogo.AddExtension = true;
            Dialogo.AutoUpgradeEnabled = true;
            Dialogo.Filter = "";

            string Archivio = "";
            GetArchivio(ref Archivio);
            string Nome = Archivio.Substring(Archivio.LastIndexOf('\\') + 1);
            Dialogo.FileName = Nome;
            switch (_TipoDatabase)
            {
                case cTipoDatabase.eTipoDatabase.Access:
                    Dialogo.Filter = NetControlsResources.ArchivioAccess + "|*.mdb";
                    Dialogo.DefaultExt = "mdb";
                    break;
                 case cTipoDatabase.eTipoDatabase.SQLServerCE:
                    Dialogo.Filter = NetControlsResources.ArchivioSQLServerCompactEdition + "|*.sdf"; 
                    Dialogo.DefaultExt = "sdf";
                    break;
            }
        }

        /// <summary>
        /// Copies the active archive to a file the user chooses. The dialog reopens while the
        /// chosen path equals the source path. Cancelling returns false, and an existing target is
        /// overwritten.
        /// </summary>
        internal bool Backup()
        {
            SaveFileDialog Dialogo = new SaveFileDialog();
            InizializzaSaveFile(Dialogo);
            Dialogo.Title = NetControlsResources.SceltaArchivioBackup;
            string ArchivioOrigine = "";
            // Fails, with a message, before the dialog is shown when the active archive file is
            // missing.
            if (!GetArchivio(ref ArchivioOrigine, true)) { return false; }
            while (Dialogo.ShowDialog() == DialogResult.OK)
            {

                var ArchivioDestinazione = Dialogo.FileName;

                if (ArchivioOrigine == ArchivioDestinazione) { MessageBox.Show(NetControlsResources.OperazioneNonConsentita + "\r" + NetControlsResources.NoBackupArchivioInUso); }
                else
                {

                    File.Copy(ArchivioOrigine, ArchivioDestinazione, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the given string exactly as it is and clears the custom string, so it becomes the
        /// active archive. Returns true for every input.
        /// </summary>
        internal bool SettaDefault(string sConnessione) {

            StringaDiConnessioneDefault = sConnessione;
            StringaDiConnessioneCustom = "";

            return true;
        }

        /// <summary>
        /// Emptying both strings makes GetStringaDiConnessione fall back to the base connection
        /// string.
        /// </summary>
        internal bool Reset()
        {
            try
            {
                StringaDiConnessioneDefault = "";
                StringaDiConnessioneCustom = "";
                return true;
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 16, ex);
                return false;
            }
        }

        /// <summary>
        /// Compacts an Access file through the JRO Jet engine into a randomly named file in the
        /// same folder. That file is then copied over the original and deleted.
        /// </summary>
        internal static void CompactAccessDB(string ConnectionStringSorg)
        {


            object JetCompac = null;
            try
            {

                OleDbConnectionStringBuilder scbAccess = new OleDbConnectionStringBuilder(ConnectionStringSorg);
                var strSorg = scbAccess.DataSource;
                
                var strDest = Path.Combine(Path.GetDirectoryName(strSorg), Path.GetRandomFileName() + Path.GetExtension(strSorg));
                // The destination connection string is made by plain text replacement of the
                // source path, so every other setting is kept.
                var ConnectionStringDest = ConnectionStringSorg.Replace(strSorg, strDest);

                // Access 2000 Jet (Use "Provider=Microsoft.ACE.OLEDB.12.0" for JRO.JetEngineClass)
                JetCompac = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("DE88C160-FF2C-11D1-BB6F-00C04FAE22DA")));
                ((JetEngine)JetCompac).CompactDatabase(ConnectionStringSorg, ConnectionStringDest);
                // The COM object is released before the files are touched, so the engine no longer
                // holds them.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(JetCompac);
                JetCompac = null;

                var File_Orig = new System.IO.FileInfo(strDest);

                File_Orig.CopyTo(strSorg, true);
                File_Orig.Delete();


            }
            catch (Exception ex)
            {
                // On failure the COM object is released if it still exists, the user is told, and
                // the exception is rethrown to Compatta.
                if (JetCompac != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(JetCompac);
                    JetCompac = null;
                }


                MessageBox.Show("Errore durante la Compattazione");
                throw ex;
            }

        }

        /// <summary>
        /// Asks for confirmation unless Avvertimento is false. Access files are compacted in place
        /// and Compact files are shrunk. SQL Server does nothing and still returns true. Exceptions
        /// reach the caller.
        /// </summary>
        public bool Compatta(bool Avvertimento = true)
        {
            try
            {
                var MsgDialogo = NetControlsResources.AllarmeCompattazione;
                if (Avvertimento && System.Windows.Forms.MessageBox.Show(MsgDialogo, "Informativa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == Frm.DialogResult.No) return false;


                switch (_TipoDatabase)
                {
                    case cTipoDatabase.eTipoDatabase.Access:
                        // Uses the resolved active connection string, with Testa true so that a
                        // missing archive is reported to the user.
                        CompactAccessDB(GetStringaDiConnessione(true));
                        Frm.Cursor.Current = Frm.Cursors.Default;
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServerCE:
                        // Shrink works on the archive in use, as the Access branch does.
                        using (SqlCeEngine engine = new SqlCeEngine(GetStringaDiConnessione(true)))
                            engine.Shrink();
                        break;
                    case cTipoDatabase.eTipoDatabase.SQLServer:
                        break;
                }
                return true;

            }
            catch (Exception ex)
            {
                throw ex;
               
            }


        }



        /// <summary>
        /// Returns true as soon as any file's creation date is today. Otherwise it returns false,
        /// and the ref argument holds the index of the oldest file seen. Errors return false.
        /// </summary>
        private bool EsisteBackupOdierno(string[] Files, ref int indiceFilePiuVecchio)
        {


            var ElencoFiles = new SortedList<DateTime, string>();
            try
            {
                DateTime oldestDate = DateTime.MaxValue;
                for (int i = 0; i < Files.Length; i++)
                {
                    var fileName = Files[i];

                    var CreationInfo = new System.IO.FileInfo(fileName);

                    if (CreationInfo.CreationTime.Year == DateTime.Today.Year)
                        if (CreationInfo.CreationTime.Month == DateTime.Today.Month)
                            if (CreationInfo.CreationTime.Day == DateTime.Today.Day)
                                return true;


                    // The index is only updated on a strictly older date. For example, dates of 3,
                    // 1 and 2 days ago give index 1.
                    if (oldestDate > CreationInfo.CreationTime)
                    {
                        oldestDate = CreationInfo.CreationTime;
                        indiceFilePiuVecchio = i;
                    }

                    ElencoFiles.Add(CreationInfo.CreationTime, Files[i]);
                }
                return false;
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 20, ex);
                return false;
            }


        }


        /// <summary>
        /// Moves all backups of the current type from the old folder into ValoreNew. The finally
        /// block sets _BackupPath to ValoreNew in every outcome, including early returns and
        /// errors.
        /// </summary>
        internal bool CambioBackupPath(string ValoreNew)
        {

            try
            {

                // An unchanged path or a missing old folder returns true without moving anything.
                // The new path is still stored.
                if (_BackupPath.CompareTo(ValoreNew) == 0) { return true; }
                if (!Directory.Exists(_BackupPath)) { return true; }



                //Crea Obbligatoriamente il path nuovo
                if (!Directory.Exists(ValoreNew)) { if (Directory.CreateDirectory(ValoreNew) == null) { return true; } }

                var Files = GetBackups(_BackupPath);

                // SQL Server has no backup extension, so nothing is moved and false is returned.
                if (Files == null) return false;


                string fileName = "";
                string DestinazioneFileName = "";
                string CreationDate = "";

                foreach (var File in Files)
                {
                    var FileInfo = new System.IO.FileInfo(File);
                    fileName = FileInfo.Name;
                    CreationDate = FileInfo.CreationTime.ToString();
                    DestinazioneFileName = ValoreNew + @"\" + fileName;
                    // A file that fails to move is skipped silently, for example when ValoreNew
                    // already holds that name. The remaining files still move.
                    try
                    {
                        System.IO.File.Move(File, DestinazioneFileName);
                    }
                    catch (Exception)
                    {
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cErrore.Errore(this, 22, ex);

                return false;
            }
            finally { _BackupPath = ValoreNew; }
        }


        /// <summary>
        /// Backups are recognised only by extension: .mdb for Access and .sdf for Compact. Returns
        /// null for SQL Server. Directory.GetFiles throws when Path does not exist.
        /// </summary>
        internal string[] GetBackups(string Path)
        {

            switch (_TipoDatabase)
            {
                case cTipoDatabase.eTipoDatabase.Access: return Directory.GetFiles(Path, "*.mdb");
                case cTipoDatabase.eTipoDatabase.SQLServerCE: return Directory.GetFiles(Path, "*.sdf") ;
            }
            return null;


        }

        /// <summary>
        /// Held in a field so that the finally block of CreaCopiaBackup can close the splash on
        /// every exit path.
        /// </summary>
        FormSplash formSplash = null;
        /// <summary>
        /// Makes at most one dated copy of the archive per day in BackupPath, unless Forzare is
        /// true. It then deletes the oldest copies so that at most BackupNumeroGiorni remain. A
        /// missing folder is handled by asking the user first.
        /// </summary>
        internal bool CreaCopiaBackup(bool Forzare)
        {
            
            if (BackupNumeroGiorni <= 0) return true;


            string NomeArchivio = "";
            string FileSorgente = "";
            string FileDestinazione = "";
            
            try
            {
                //Selezione Cartella Backup

                if (string.IsNullOrEmpty(_BackupPath) || !Directory.Exists(_BackupPath))
                {
                    
                    // Answering No resets the folder to the common application data path and skips
                    // the backup.
                    if (MessageBox.Show(string.Format(NetControlsResources.CartellaPerBackupGiornalieroNonEsiste, _BackupPath) + "\n" + NetControlsResources.VoleteSelezionarneAltra, NetControlsResources.Informativa, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        ResettaBackupPath();
                        return false;
                    }
                    FolderBrowserDialog Dialogo = new FolderBrowserDialog();
                    Dialogo.Description = NetControlsResources.SceltaArchivioBackupGiornalieri;
                    Dialogo.ShowNewFolderButton = true;
                    if (Dialogo.ShowDialog() == DialogResult.OK)
                    {
                        // Goes through the setter, so existing backups move from the old folder to
                        // the selected one.
                        BackupPath = Dialogo.SelectedPath; ;
                    }
                    else
                    {
                        ResettaBackupPath();
                    }
                }

                var Files = GetBackups(_BackupPath);
                // No backup files for this database type (SQL Server): no daily backup is made.
                if (Files == null) return false;
                var SortList = new SortedDictionary<DateTime, string>();
                // Midnight today. Creation times are cut to their date, so one key stands for each
                // day.
                DateTime baseDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
                System.IO.FileInfo CreationInfo = null;
                foreach (var fileName in Files)
                {
                    try
                    {
                        CreationInfo = new System.IO.FileInfo(fileName);
                        var CreationDate = new DateTime(CreationInfo.CreationTime.Year, CreationInfo.CreationTime.Month, CreationInfo.CreationTime.Day, 0, 0, 0);
                        // A copy created today ends the method early with true unless Forzare is
                        // set.
                        if (CreationDate == baseDate)
                            if (Forzare == false)
                            {
                                //Backup per oggi già disponibili
                                return true;
                            }

                        // A second file created on a day that is already a key makes Add throw.
                        // The inner catch skips it, so only one file per day is tracked for
                        // rotation.
                        SortList.Add(CreationDate, fileName);
                    }
                    catch (Exception)
                    {
                    }
                }


                formSplash = FormSplash.Splash($"Creazione Archivio di Backup\n\nOperazione in Corso..", 0, false);

                NomeArchivio = GetNomeArchivio();
                if (string.IsNullOrEmpty(NomeArchivio) || string.IsNullOrEmpty(NomeArchivio.Trim())) { return false; }

                // A name with no '.' makes Substring throw. The outer catch then reports the error
                // and returns false.
                var NomeSolo = NomeArchivio.Substring(0, NomeArchivio.LastIndexOf("."));

                if (string.IsNullOrEmpty(NomeSolo)) return false;

                // True when there is no copy for today or the copy is forced.
                if (!SortList.ContainsKey(baseDate) | Forzare)
                {
                    
                    FileSorgente = "";
                    if (!GetArchivio(ref FileSorgente, true)) return false;



                    // For example, "GeoLabOK.mdb" becomes "GeoLabOK - <long date> .mdb". The long
                    // date format depends on the current culture.
                    string Destinazione = NomeSolo + " - " + baseDate.ToLongDateString() + NomeArchivio.Substring(NomeArchivio.LastIndexOf("."));
                    // The long date text from the current culture can contain this accented
                    // character. It is replaced in the file name.
                    Destinazione = Destinazione.Replace('ì', 'I');



                    var Info = new System.IO.FileInfo(Destinazione);
                    var NomeNoExtension = Destinazione.Substring(0, Destinazione.LastIndexOf('.'));
                    NomeNoExtension += Info.Extension;
                    FileDestinazione = _BackupPath + @"\" + NomeNoExtension;




                    if (!Directory.Exists(_BackupPath))
                    {
                        Directory.CreateDirectory(_BackupPath);
                    }

                    // Removes an existing copy for today before copying, so a forced backup
                    // replaces it.
                    if (File.Exists(FileDestinazione))
                    {
                        System.IO.File.Delete(FileDestinazione);
                    }
                    System.IO.File.Copy(FileSorgente, FileDestinazione, true);


                    // When forced, today's key may already be present from the scan above. Then
                    // the old path stays in the list.
                    if (!SortList.ContainsKey(baseDate))
                    {
                        SortList.Add(baseDate, FileDestinazione);
                    }

                    var iterator = SortList.GetEnumerator();

                    // The dictionary enumerates dates in ascending order, so the first Elimina
                    // entries are the oldest. For example, 7 copies with BackupNumeroGiorni of 5
                    // deletes the 2 oldest. Elimina is at most Count minus 1, so today's newest
                    // copy is never deleted.
                    var Elimina = SortList.Count - BackupNumeroGiorni;
                    for (int i = 0; i < Elimina; i++)
                    {
                        if (!iterator.MoveNext()) { break; }
                        System.IO.File.Delete(iterator.Current.Value);
                      
                    }

                }


                return true;
            }
            catch (Exception ex)
            {
                // The report includes the archive name and both paths, which are still empty if
                // the failure came before they were set.
                cErrore.Errore(this, 18
                                   , ex.Message
                                   + "\r\rArchivioSorgente='" + NomeArchivio + "'"
                                   + "\rPathArchivioSorgente='" + FileSorgente + "'"
                                   + "\rPathArchivioDestinazione='" + FileDestinazione + "'");
                return false;
            }
            finally
            {

                if (formSplash != null)
                {
                    // The splash may belong to another thread, so it is disposed through Invoke
                    // when required.
                    if (formSplash.InvokeRequired)
                    {
                        formSplash.Invoke(new MethodInvoker(() => { formSplash.Dispose(); }));
                    }
                    else { formSplash.Dispose(); }

                    formSplash = null;
                }
            }

        }

        /// <summary>
        /// Shared config instance from cAppConfig.GetIstanza. All three connection string
        /// properties read and write through it. It stays null in design mode.
        /// </summary>
        private cAppConfig MyAppConfig;
    }
}
