/*
 * Loads the executable's configuration and exposes the connection strings stored in it through one
 * instance that GetIstanza builds on first use. When no .config file sits beside the executable,
 * it falls back to a file of the same name in a writable data directory. On first construction it
 * finds the connection string whose name ends in "StringaDiConnessione", encrypts it in place if
 * the AlleMex section's IsEncript flag is unset, then sets the flag and saves. The getters decrypt
 * on each read, and the Default and Custom properties re-read the AlleMex section on every access,
 * creating it when absent. Failures go through cErrore.Errore, which shows a message box and
 * copies the text to the clipboard.
 */
using System;
using System.Configuration;
using System.Reflection;
using AlleMex.NetControls;
using AlleMex.NetControls.Multilanguage;

namespace AlleMex
{
    [global::System.Reflection.ObfuscationAttribute(Exclude=false, ApplyToMembers=true, Feature="-rename;")]
    class cAppConfig
    {
        #region Singleton creation

        /// <summary>
        /// Set only by GetIstanza. It stays null while construction keeps throwing, so each later
        /// call tries again.
        /// </summary>
        private static cAppConfig _instance = null;
        
        /// <summary>
        /// Null when the constructor returns early because there is no entry assembly or no
        /// location. GetCustomSection then returns null, and the Default and Custom getters return
        /// null.
        /// </summary>
        private System.Configuration.Configuration config;
		/// <summary>
		/// Shared by the constructor and every property. The Default and Custom accessors replace
		/// it with a fresh GetCustomSection result on each call, and StringaDiConnessione reads
		/// whatever was loaded last.
		/// </summary>
		private CustomSection MyCustomSection;
		private const string Sezione	= "AlleMex";
        /// <summary>
        /// Holds the connection string as found, or as encrypted by the constructor. It stays null
        /// when no entry with a matching name exists.
        /// </summary>
        private string _StringaDiConnessione;

		/// <summary>
		/// Each inner failure is shown with its own code, rethrown, shown again with code 7 and
		/// rethrown to GetIstanza, so one failure can show several boxes. For example, a failed
		/// encryption shows code 3 from CriptaStringa, then 18, then 7.
		/// </summary>
		private cAppConfig()
        {
			// Set only when the connection string is encrypted here, so the file is saved at most
			// once, at the end, and only if it changed.
			bool AggiornareConfig   = false;

			try 
            {
				string File = "";
                try
                {
                    if (Assembly.GetEntryAssembly() == null) return; //<- siamo in un pacchetto windows, non è possibile usare questa soluzione ma non vi sono configurazioni da applicare

                    File = Assembly.GetEntryAssembly().Location;

                    if (string.IsNullOrEmpty(File)) return; //<- siamo in un pacchetto windows, non è possibile usare questa soluzione ma non vi sono configurazioni da applicare

                    // Opens the .config file of the entry executable. If this throws, code 5 is
                    // shown and config stays null, so the instance is created without
                    // configuration instead of failing.
                    config = ConfigurationManager.OpenExeConfiguration(File);
				}
				catch(Exception e)
                {
					cErrore.Errore(this, 5, e);
					return;
				}

				if(config == null) return;

                // There is no file beside the executable, so the same file name plus ".config" is
                // used in the writable data directory, and later saves go to that path.
                if(!config.HasFile) 
                { 
                    //cerco di aprire il file utilizzando il namespace come percorso + _user.config
                    try
                    {
                        char[] delimitatore = {'\\'};

                        // Example: "C:\Prog\App.exe" gives Posizione 7 and File "App.exe", then
                        // "<data dir>\App.exe.config". A path with no backslash gives -1, and
                        // Substring(0) keeps the whole string.
                        int Posizione = File.LastIndexOfAny(delimitatore);

                        File = File.Substring(Posizione +1);
                        File = GetDirectoryConfiguration() + "\\" + File + ".config";

						ExeConfigurationFileMap map = new ExeConfigurationFileMap();
						if(map == null)return;
						map.ExeConfigFilename = File;

						config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
					}
					catch (Exception e) 
                    {
						cErrore.Errore(this, 6, e);
						// Rethrown after code 6 is shown, so the outer catch also shows code 7 and
						// construction fails.
						throw;
					}
                }

                #region Parte di criptaggio automatico nel caso in cui la stringa di connessione non sia criptata
				bool CustomSezionePresente  = false;
				ConnectionStringsSection ConnectoinStringSection = null;

				try 
                {
					// GetCustomSection adds and saves the AlleMex section when the file lacks it,
					// so this read can already write the file.
					MyCustomSection = GetCustomSection(config, Sezione);
                    ConnectoinStringSection = (ConnectionStringsSection)config.Sections.Get("connectionStrings");
				}
				catch (Exception e)
				{
					cErrore.Errore(this, 19, e);
					throw;
				}

				// Without either section there is nothing to encrypt, and the StringaDiConnessione
				// getter will later return null.
				if (ConnectoinStringSection == null || MyCustomSection == null) return;

				try
				{
					// Get each connection string name.
					foreach (ConnectionStringSettings ConnectionStringObject in ConnectoinStringSection.ConnectionStrings)
					{
						// Only the part after the last dot is compared, so
						// "App.Properties.Settings.StringaDiConnessione" matches just as
						// "StringaDiConnessione" does. ".StringaDiConnessione" has IndexPunto 0,
						// is compared whole, and does not match.
						int IndexPunto = ConnectionStringObject.Name.LastIndexOf('.');
						string Nome = null;

						if (IndexPunto > 0)
						{
							Nome = ConnectionStringObject.Name.Substring((IndexPunto + 1));
						}
						else
						{
							Nome = ConnectionStringObject.Name;
						}

						// Only the first matching entry is used; the break leaves any later match
						// untouched.
						if (Nome == "StringaDiConnessione")
						{
							// Already encrypted: the stored cipher is kept as it is and decrypted
							// by the StringaDiConnessione getter on each read.
							if (MyCustomSection.IsEncript)
							{
								_StringaDiConnessione = ConnectionStringObject.ConnectionString;
							}
							else
							{
								_StringaDiConnessione = CriptaStringa(ConnectionStringObject.ConnectionString); //può restituire null

								if (_StringaDiConnessione == null)
								{
									throw new Exception("Errore durante il criptaggio della stringa di connessione");
								}

								// The flag and the cipher change together in memory and reach the
								// file in the single Save below. An exception before that Save
								// leaves the plain string in the file.
								MyCustomSection.IsEncript = true;
								ConnectionStringObject.ConnectionString = _StringaDiConnessione;
								AggiornareConfig = true;
							}

							CustomSezionePresente = true;
							break;
						}
					}

					// CustomSezionePresente is set only when a matching name was found. Without
					// one, the user is asked to add it, and the constructor returns with
					// _StringaDiConnessione null and nothing saved.
					if (!CustomSezionePresente)
					{
						System.Windows.Forms.MessageBox.Show("Si è verificato un errore nell'applicazione.\rInserire la stringa di connessione denominata 'StringaDiConnessione'",
															 "Informativa",
															 System.Windows.Forms.MessageBoxButtons.OK,
															 System.Windows.Forms.MessageBoxIcon.Question);
						return;
					}
				}
				catch (Exception e)
				{
					// Shown with code 18, then rethrown to the outer catch, which shows code 7.
					cErrore.Errore(this, 18, e);
					throw;
				}
				#endregion

				if (AggiornareConfig) config.Save();
			}
			catch(Exception e) 
            {
				cErrore.Errore(this, 7, e);
				throw;
			}
        }
        #endregion

        #region Proprietà CS
        internal string StringaDiConnessione
        {
            get
            {
                // Plain, and null, when the constructor returned before the section was loaded. If
                // decryption fails, this returns null after the error is shown.
                if (MyCustomSection != null && MyCustomSection.IsEncript)
                    return DecriptaStringa(_StringaDiConnessione);
                else
                    return _StringaDiConnessione;
            }
        }

        internal string StringaDiConnessioneDefault
        {
            get 
            {
                // Re-fetched on each read, replacing the shared field. With a null config this is
                // null; a missing section is created and saved first.
                MyCustomSection = GetCustomSection(config, Sezione);

                if (MyCustomSection == null) return null;
                // An empty stored value is returned as "" without decryption. A non-empty one is
                // decrypted only when IsEncript is set, and DecriptaStringa returns null on
                // failure.
                if (MyCustomSection.StringaDiConnessioneDefault != "")
                {
                    if (MyCustomSection.IsEncript)
                        return DecriptaStringa(MyCustomSection.StringaDiConnessioneDefault);
                    else
                        return MyCustomSection.StringaDiConnessioneDefault;
                }
                else
                {
                    return "";
                }
            }

            set 
            {
                try
                {
                    MyCustomSection = GetCustomSection(config, Sezione);
                    if (MyCustomSection == null) return;
                    // The value is always encrypted, even when IsEncript is false, yet the getter
                    // decrypts only when the flag is set. A null cipher (a null value, or a failed
                    // encryption) is a failure and leaves the stored value as it is.
                    string CriptedValue = CriptaStringa(value);
                    if (CriptedValue == null) return;
                    // When the new cipher equals the stored text, nothing is written, so the file
                    // is saved only on a change. Errors from the save are shown with code 1 and
                    // are not rethrown.
                    if (MyCustomSection.StringaDiConnessioneDefault != CriptedValue)
                    {
                        MyCustomSection.StringaDiConnessioneDefault = CriptedValue;
                        config.Save();
                    }
                }
                catch (Exception e)
                {
                    cErrore.Errore(this, 1, e);
                }
            }
        }

        /// <summary>
        /// Same read and write flow as StringaDiConnessioneDefault, on the
        /// StringaDiConnessioneCustom attribute, with error code 2 for failed writes.
        /// </summary>
        internal string StringaDiConnessioneCustom
        {
            get 
            {
                MyCustomSection = GetCustomSection(config, Sezione);
                if (MyCustomSection == null) return null;
                if (MyCustomSection.StringaDiConnessioneCustom != "")
                {
                    if (MyCustomSection.IsEncript)
                        return DecriptaStringa(MyCustomSection.StringaDiConnessioneCustom);
                    else
                        return MyCustomSection.StringaDiConnessioneCustom;
                }
                else
                {
                    return "";
                }
            }

            set
            {
                try
                {
                    MyCustomSection = GetCustomSection(config, Sezione);
                    if (MyCustomSection == null) return;
                    // Encrypted whatever IsEncript says, as in the Default setter; a null cipher
                    // leaves the stored value unchanged.
                    string CriptedValue = CriptaStringa(value);
                    if (CriptedValue == null) return;
                    if (MyCustomSection.StringaDiConnessioneCustom != CriptedValue)
                    {
                        MyCustomSection.StringaDiConnessioneCustom = CriptedValue;
                        config.Save();
                    }
                }
                catch (Exception e)
                {
                    cErrore.Errore(this, 2, e);
                }
            }
        }
        #endregion

        #region Metodi
        /// <summary>
        /// Returns the cipher text from a new cCryptography(false). It returns null for a null
        /// input, or after any failure, which is shown with code 3; callers treat null as failure.
        /// </summary>
        private string CriptaStringa(string Stringa)
        {
			try
			{
				if (Stringa == null) return null;

				cCryptography Crypto = new cCryptography(false);
                return Crypto.Crypt(Stringa);
			}
			catch (Exception e)
			{
				cErrore.Errore(this, 3, e);
				return null;
			}
        }

        /// <summary>
        /// Any exception from the crypto call is shown with code 4 and turned into null, which the
        /// property getters return as it is.
        /// </summary>
        private string DecriptaStringa(string Stringa)
		{
			try
			{
				cCryptography Crypto = new cCryptography(false);
                return Crypto.DeCrypt(Stringa);
			}
			catch (Exception e)
			{
				cErrore.Errore(this, 4, e);
                return null;
			}
		}

        /// <summary>
        /// Restituisce oppure, se non esiste, crea la CustomSection specificata
        /// </summary>
        /// <param name="config"></param>
        /// <param name="Sezione"></param>
        /// <returns></returns>
        private CustomSection GetCustomSection(System.Configuration.Configuration config, string Sezione)
		{
			if (config == null) return null;
			
			try
			{
				CustomSection TempSection = null;

				try
				{
					// A missing section is added as a new CustomSection with ForceSave and written
					// at once in Full mode, so the file gains the section with its default values.
					if (config.Sections.Get(Sezione) == null)
					{
						TempSection = new CustomSection();
						config.Sections.Add(Sezione, TempSection);
						TempSection.SectionInformation.ForceSave = true;
						config.Save(ConfigurationSaveMode.Full);
					}
					else
					{
						TempSection = (CustomSection)config.Sections.Get(Sezione);
					}
				}
				catch (Exception)
				{
					// Reached when reading or adding the section fails; for example, a section of
					// that name whose type is not CustomSection makes the cast throw. The entry is
					// removed and replaced by a new default one, so values stored under that name
					// are lost.
					try
					{
						if (config.Sections.Get(Sezione) != null)
							config.Sections.Remove(Sezione);

						TempSection = new CustomSection();
						config.Sections.Add(Sezione, TempSection);
						TempSection.SectionInformation.ForceSave = true;
						config.Save(ConfigurationSaveMode.Full);
					}
					catch (Exception e)
					{
						// If recreating the section also fails, code 8 is shown and null is
						// returned, which callers read as no section.
						cErrore.Errore(this, 8, e);
						return null;
					}
				}

				return TempSection;
			}
			catch(ConfigurationErrorsException e) 
            {
				cErrore.Errore(this, 9, e);
				return null;
			}
		}
        #endregion

        #region CustomSection
        [global::System.Reflection.ObfuscationAttribute(Exclude = false, ApplyToMembers = true, Feature = "-rename;")]
        internal sealed class CustomSection : ConfigurationSection
        {
            /// <summary>
            /// The three attributes are registered as required, with defaults false, "" and "".
            /// </summary>
            private static readonly ConfigurationProperty _IsEncript = new ConfigurationProperty("IsEncript", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
            private static readonly ConfigurationProperty _StringaDiConnessioneDefault = new ConfigurationProperty("StringaDiConnessioneDefault", typeof(string), "", ConfigurationPropertyOptions.IsRequired);
            private static readonly ConfigurationProperty _StringaDiConnessioneCustom = new ConfigurationProperty("StringaDiConnessioneCustom", typeof(string), "", ConfigurationPropertyOptions.IsRequired);

            /// <summary>
            /// Static, so each new CustomSection rebuilds the collection, and every instance shares
            /// the latest one.
            /// </summary>
            private static ConfigurationPropertyCollection _Properties;

            /// <summary>
            /// Static: once GetRuntimeObject has run on any instance, every setter on every
            /// instance throws ConfigurationErrorsException.
            /// </summary>
            private static bool _ReadOnly;
            
            /// <summary>
            /// Public, because Mono's configuration system creates the section through its public
            /// default constructor when it saves a section read from the file.
            /// </summary>
            public CustomSection()
            {
                _Properties = new ConfigurationPropertyCollection();
                _Properties.Add(_IsEncript);
                _Properties.Add(_StringaDiConnessioneDefault);
                _Properties.Add(_StringaDiConnessioneCustom);
            }

            protected override ConfigurationPropertyCollection Properties
            {
                get { return _Properties; }
            }

            private bool IsReadOnly
            {
                get { return _ReadOnly; }
            }

            private void ThrowIfReadOnly(string propertyName)
            {
                if (IsReadOnly)
                    throw new ConfigurationErrorsException("The property " + propertyName + " is read only.");
            }

            protected override object GetRuntimeObject()
            {
                // Marks the section read-only before returning the object that the configuration
                // system hands out at run time.
                _ReadOnly = true;
                return base.GetRuntimeObject();
            }

            [StringValidator(InvalidCharacters = " ~!@#$%^&*()[]{}/;'\"|\\", MinLength = 1, MaxLength = 10000)]
            internal string StringaDiConnessioneCustom
            {
                get
                {
                    return (string)this["StringaDiConnessioneCustom"];
                }

                set
                {
                    ThrowIfReadOnly("StringaDiConnessioneCustom");
                    this["StringaDiConnessioneCustom"] = value;
                }
            }

            internal bool IsEncript
            {
                get
                {
                    return (bool)this["IsEncript"];
                }

                set
                {
                    ThrowIfReadOnly("IsEncript");
                    this["IsEncript"] = value;
                }
            }

            [StringValidator(InvalidCharacters = " ~!@#$%^&*()[]{}/;'\"|\\", MinLength = 1, MaxLength = 10000)]
            internal string StringaDiConnessioneDefault
            {
                get
                {
                    return (string)this["StringaDiConnessioneDefault"];
                }

                set
                {
                    ThrowIfReadOnly("StringaDiConnessioneDefault");
                    this["StringaDiConnessioneDefault"] = value;
                }
            }

        }
        #endregion

        #region Funzioni private del costruttore
        /// <summary>
        /// Folder of the fallback configuration file, used when the executable has no .config file
        /// of its own.
        /// </summary>
        private string GetDirectoryConfiguration()
        {
            return cGlobaleBase.GetDirectoryDataWritable(null);
        }
		#endregion

        /// <summary>
        /// Restituisce l'istanza
        /// </summary>
        /// <returns></returns>
        public static cAppConfig GetIstanza()
        {
            try 
            {
                // The instance is cached only when the constructor completes. An early return
                // inside the constructor still yields a cached instance with no configuration.
                if (_instance == null) _instance = new cAppConfig();
                return _instance;
            }
            catch (Exception) 
            {
                throw;
            }
        }
    }
}
