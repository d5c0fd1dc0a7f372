using AlleMex.NetControls.Multilanguage;

namespace AlleMex.NetControls
{
	static class cTrace 
    {
        /// <summary>
        /// Visualizza un Trace
        /// </summary>
        /// <param name="Oggetto">Oggetto che ha creato il Trace</param>
        /// <param name="Informativa">Messaggio informativo da tracciare</param>
        /// <returns>Trace in formato stringa</returns>
		internal static string Trace(object Oggetto, string Informativa)
		{
			// Builds nothing and shows nothing; every call returns "".
			return ""; 
		}
	}
}
