using System;

namespace AlleMex.Start
{
    /// <summary>
    /// Shows a message box on its own thread so the caller is never blocked. Each instance starts
    /// its thread as soon as it is built.
    /// </summary>
    class MSGThread
    {
        private static void DoWork(object lOggetto)
        {
            MSGThread Msg = (MSGThread)lOggetto;

            //Controllo se c'è un file acustico di avvviso presente se vi è riproduco il messaggio audio
            if (!string.IsNullOrEmpty(Msg.FileAvvisoAcustico))
            {
                System.Media.SoundPlayer player = null;
                try
                {
                    player = new System.Media.SoundPlayer(Msg.FileAvvisoAcustico);
                    // Play is asynchronous; Stop in finally ends the sound once the box is closed
                    // or the box fails to show. A missing or invalid sound file plays nothing, and
                    // the message is shown all the same.
                    try { player.Play(); }
                    catch (Exception) { }

                    //Visualizzo il messaggio
                    System.Windows.Forms.MessageBox.Show(null, Msg.Messaggio, Msg.Titolo, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    // The box itself failed to show.
                    return; //<- nessuna azione nel caso succeda qualcosa chiudo semplicemente il thread
                }
                finally
                {
                    if (player != null)
                        player.Stop();
                }
            }
            else //<- Niente audio da riprodurre, utilizzo l'audio di default del sistema!
            {
                System.Media.SystemSounds.Exclamation.Play();

                //Visualizzo il messaggio
                System.Windows.Forms.MessageBox.Show(null, Msg.Messaggio, Msg.Titolo, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        //Proprietà
        private string FileAvvisoAcustico = "";
        private string Messaggio = "";
        private string Titolo = "";
        /// <summary>
        /// The thread is foreground by default, so an open box keeps the process alive until it is
        /// closed.
        /// </summary>
        System.Threading.Thread newThread = new System.Threading.Thread(DoWork);

        //Construtore utilizzabile soltanto dall'interno dello spazio di questa classe
        private MSGThread(string messaggio, string titolo, string fileAvvisoAcustico)
        {
            FileAvvisoAcustico = fileAvvisoAcustico;
            Messaggio = messaggio;
            Titolo = titolo;
            // The fields are assigned before Start, so DoWork always sees the final values.
            newThread.Start(this);
        }

        /// <summary>
        /// Uso statico della classe
        /// </summary>
        internal static void MessaggeBoxThread(string messaggio, string titolo, string fileAvvisoAcustico = null)
        {
            // The instance is not stored anywhere; the running thread keeps it alive through the
            // argument passed to Start.
            new MSGThread(messaggio, titolo, fileAvvisoAcustico);
        }
    }
}
