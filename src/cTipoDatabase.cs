#pragma warning disable 1591

using System;

namespace AlleMex
{
    #region Enum
    class cTipoDatabase
    {
        internal enum eTipoDatabase
        {
            /// <summary>
            /// Tipo non definito
            /// </summary>
            Nessuno,

            /// <summary>
            /// Access
            /// </summary>
            Access,

            /// <summary>
            /// Sql Server Compact Edition
            /// </summary>
            SQLServerCE,

            /// <summary>
            /// SQL Server
            /// </summary>
            SQLServer
        }
        #endregion

        #region Costruttore
        protected internal cTipoDatabase() { }
        #endregion

        #region Metodi
        /// <summary>
        /// Restituisce il tipo di database in base alla stringa passata come argomento
        /// </summary>
        /// <param name="StringaConnessione"></param>
        /// <returns></returns>
        internal static eTipoDatabase CalcolaTipoDataBase(string StringaConnessione)
        {
            //tento di tirare ad indovinare il formato
            try
            {
                // The first match wins, so a string holding both ".mdb" and ".sdf" is Access. A
                // null string makes ToUpper throw, so each check is skipped and the method ends
                // with Nessuno at the final return.
                if (StringaConnessione.ToUpper().Contains(".MDB")) return cTipoDatabase.eTipoDatabase.Access;
            }
            catch (Exception e)
            {
                e.ToString(); 
            }

            try
            {
                if (StringaConnessione.ToUpper().Contains(".SDF")) return cTipoDatabase.eTipoDatabase.SQLServerCE;
            }
            catch (Exception e)
            {
                e.ToString();
            }

            try
            {
                if (StringaConnessione.ToUpper().Contains(".MDF")) return cTipoDatabase.eTipoDatabase.SQLServer;

                try
                {
                    // Opens a real connection, so the call can wait out the connection timeout.
                    // Any failure, a malformed string included, gives Nessuno.
                    System.Data.SqlClient.SqlConnection netConnection = new System.Data.SqlClient.SqlConnection();
                    netConnection.ConnectionString = StringaConnessione;
                    netConnection.Open();
                    netConnection.Close();
                    return eTipoDatabase.SQLServer;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return cTipoDatabase.eTipoDatabase.Nessuno;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return cTipoDatabase.eTipoDatabase.Nessuno;
        }

        #endregion
    }
}
#pragma warning restore 1591
