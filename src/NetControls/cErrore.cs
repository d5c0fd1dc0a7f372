using System;
using System.Diagnostics;
using System.Reflection;
using AlleMex.NetControls.Multilanguage;
using System.Windows.Forms;

namespace AlleMex.NetControls
{
	/// <summary>
	/// Each overload shows a modal box, copies the text to the clipboard and returns it. It never
	/// throws; on any internal failure it returns "".
	/// </summary>
	static class cErrore 
    {
        /// <summary>
        /// Visualizza un erroreString, restituisce un errore in formato testuale.
        /// </summary>
        /// <param name="Oggetto">Oggetto che ha creato l'erroreString</param>
        /// <param name="CodiceErrore">Codice univoco all'interno dell'oggetto che permette di identificare la riga di codice che ha creato l'errore</param>
        /// <param name="e">Eccezione a sistema</param>
        /// <returns>Errore in formato stringa</returns>
		internal static string Errore(object Oggetto, int CodiceErrore, System.Exception e)
		{
            string Return = "";

            try
            {
                Assembly assemblyFromStackFrame = null;
                Return += NetControlsResources.ErroreIn + ":";
                try
                {
                    // Frame 1 is the method that called Errore, so the assembly reported is the
                    // caller's and not this one.
                    assemblyFromStackFrame = Assembly.GetAssembly((new StackFrame(1)).GetMethod().DeclaringType);
                }
                catch (Exception) //under any exception we do not want to throw exceptions from here because we are in an error logging method.
                {
                    assemblyFromStackFrame = null;
                }
                if (assemblyFromStackFrame != null)
                {
                    Return += "\rAssembly: " + assemblyFromStackFrame.ManifestModule;
                }
				if(Oggetto == null) 
                {
                    Return += "\rOggetto: " + NetControlsResources.NonDefinito + "\n\n" + NetControlsResources.Codice + ": " + CodiceErrore.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + e.Message;
                }
				else
                {
                    Return += "\rOggetto: " + Oggetto.ToString() + "\n\n" + NetControlsResources.Codice + ": " + CodiceErrore.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + e.Message;
                }

                // Only the first level of inner exception is added; deeper causes are left out.
                if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
                {
                    Return += "\rInnreException: " + e.InnerException.Message;
                }

                MessageBox.Show(Return, "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clipboard.SetText needs an STA thread and throws on an MTA thread. That throw is
                // caught below and makes the method return "" even though the box was already
                // shown.
                Clipboard.SetText(Return);

                return Return;
            }
            catch(Exception) 
            {
                return "";
            }
        }

        /// <summary>
        /// Visualizza un erroreString, restituisce un errore in formato testuale.
        /// </summary>
        /// <param name="Oggetto">Oggetto che ha creato l'erroreString</param>
        /// <param name="CodiceErrore">Codice univoco all'interno dell'oggetto che permette di identificare la riga di codice che ha creato l'errore</param>
        /// <param name="Messaggio">Messaggio di errore</param>
        /// <returns>Errore in formato stringa</returns>
		internal static string Errore(object Oggetto, int CodiceErrore, string Messaggio)
		{
            string Return = "";

            try
            {
                Assembly assemblyFromStackFrame = null;
                // Here the header and assembly text are appended to the message itself, so the
                // shown text has them after the message.
                Messaggio = Messaggio + NetControlsResources.ErroreIn + ":";
                try
                {
                    assemblyFromStackFrame = Assembly.GetAssembly((new StackFrame(1)).GetMethod().DeclaringType);
                }
                catch (Exception) 
                {
                    assemblyFromStackFrame = null;
                }
                if (assemblyFromStackFrame != null)
                {
                    Messaggio += "\rAssembly: " + assemblyFromStackFrame.ManifestModule;
                }
                if (Oggetto == null)
                {
                    Return += "\rOggetto: " + NetControlsResources.NonDefinito + "\n\n" + NetControlsResources.Codice + ": " + CodiceErrore.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + Messaggio;
                }
                else
                {
                    Return += "\rOggetto: " + Oggetto.ToString() + "\n\n" + NetControlsResources.Codice + ": " + CodiceErrore.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + Messaggio;
                }

                MessageBox.Show(Return, "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Unlike the other overloads, this copies Messaggio and not the full text shown in
                // the box.
                Clipboard.SetText(Messaggio);

                return Return;
            }
            catch(Exception) 
            {
                return "";
            }
        }

        /// <summary>
        /// Visualizza un erroreString, restituisce un errore in formato testuale.
        /// </summary>
        /// <param name="Oggetto">Oggetto che ha creato l'erroreString</param>
        /// <param name="Funzione">Funzione che ha generato l'errore</param>
        /// <param name="e">Eccezione a sistema</param>
        /// <returns>Errore in formato stringa</returns>
		internal static string Errore(object Oggetto, string Funzione, Exception e)
		{
            string Return = "";

            try
            {
                Assembly assemblyFromStackFrame = null;
                Return = Return + NetControlsResources.ErroreIn + ":";
                try
                {
                    assemblyFromStackFrame = Assembly.GetAssembly((new StackFrame(1)).GetMethod().DeclaringType);
                }
                catch (Exception) 
                {
                    assemblyFromStackFrame = null;
                }
                if (assemblyFromStackFrame != null)
                {
                    Return += "\rAssembly: " + assemblyFromStackFrame.ManifestModule;
                }
                if (Oggetto == null)
                {
                    Return += "\rOggetto: " + NetControlsResources.NonDefinito + "\n\n" + NetControlsResources.Funzione + ": " + Funzione.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + e.Message;
                }
                else
                {
                    // With a non-null object, this text repeats the ErroreIn header and leaves out
                    // the "Oggetto:" label used in the null case.
                    Return += NetControlsResources.ErroreIn + ": " + Oggetto.ToString() + "\n\n" + NetControlsResources.Funzione + ": " + Funzione.ToString() + "\n\n" + NetControlsResources.Messaggio + ": " + e.Message;
                }

                MessageBox.Show(Return, "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Clipboard.SetText(Return);

                return Return;
            }
            catch (Exception) 
            {
                return "";
            }
        }
	}
}
