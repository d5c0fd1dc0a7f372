using System;
using System.Windows.Forms;

namespace AlleMex.NetControls {
    /// <summary>
    /// Parameterless void callback. It carries no data about what was interrupted.
    /// </summary>
    public delegate void AbortEvent();
    public delegate bool CambioArchivioDelegate(object sender, EventArgs e);
    public delegate void ExceptionGenerateDelegate(Exception e);
    public delegate bool SpostamentoEvent(double X, double Y);

    /// <summary>
    /// Indica il tipo di elemento in movimento
    /// </summary>
    public enum eTipoElementoInMovimento {
        /// <summary>
        /// Nessuno is 0, so a default-initialized field means nothing is being moved.
        /// </summary>
        Nessuno,
        DataPoint,
        Grafico
    }

    /// <summary>
    /// Indica il tipo di movimento ammesso dall'utente
    /// </summary>
    public enum eTipoMovimento {
        /// <summary>
        /// Entrambi is a separate member, not Ascissa combined with Ordinata as flags. Test for it
        /// explicitly.
        /// </summary>
        Nessuno,
        Ascissa,
        Ordinata,
        Entrambi
    }

    /// <summary>
    /// Indica la disposizione dei MenuStrip posizionati nei lati Top e Left
    /// </summary>
    public enum eDirezioneMenu {
        Orizzontale,
        Vertivale
    }

    /// <summary>
    /// Indica la direzione del testo
    /// </summary>
    public enum eDirezioneTesto {
         LeftToRight,
        RightToLeft
    }
}
