using System.Drawing;
using System;
using AlleMex.NetControls.Multilanguage;

namespace AlleMex.NetControls.NORSAFEN_Calendar {
    /// <summary>
    /// Summary description for IEvent.
    /// </summary>
    public interface IEvent {
        // Summary:
        //     Ottiene o imposta un valore booleano <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.cEvent"/>
        //     relativo al fatto che l'allarme sia inserito oppure no.
        bool AllarmEnabled { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore intero corrispondente all'ora di esecuzione dell'allarme.
        int AllarmHour { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore intero corrispondente ai minuti di ritardo di esecuzione
        //     dell'allarme.
        int AllarmMinute { get; set; }
        //
        // Summary:
        //     Ottiene o imposta una stringa corrispondente al nome del file wav che contiene
        //     il suono che va effettuato al verificarsi dell'evento. Questa proprietà ha valore
        //     iniziale di "%systemroot%\Media\chimes.wav".
        string AllarmSoundFile { get; set; }
        //
        // Summary:
        //     All'atto della creazione di un evento nel calendario questa proprietà viene settata
        //     di default al valore <see cref="System.DateTime.Now"/>.Difaltro l'applicazione utilizzatrice
        //     può settarlo al valore a scelta. Con questa impostazione verrà visualizzato l'evento
        //     nell'apposito giorno del calendario.
        DateTime Date { get; set; }
        //
        // Summary:
        //     All'atto della creazione di un evento nel calendario questa proprietà viene settata
        //     di default al valore <see cref="System.DateTime.Now"/>.Difaltro l'applicazione utilizzatrice
        //     può settarlo al valore a scelta. In questa data verrà effettuato l'allarme relativo
        //     all'evento datato.
        DateTime DateFiredAllarm { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un evento in data a scadenza.
        //
        // Restituisce:
        //     Restituisce una struttura <see cref="System.DateTime"/>. Questa proprietà è inizialmente
        //     settata al valore di default <see cref="System.DateTime.MaxValue"/> che rappresenta
        //     massima data possibile in C# .
        DateTime ExpiryDay { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano relativo all'attuale stato dell'evento, cioè
        //     se è abilitato e quindi visualizzato oppure no. Eventi non abilitati ecludono completamenete
        //     la allocazione delle risorse relative.
        bool Enabled { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano relativo alla frequenza di presentazione dell'evento
        //     <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.RecurringFrequencies"/>
        RecurringFrequencies RecurringFrequency { get; set; }
        /// <summary>
        /// Declared short, so the value ranges from -32768 to 32767. The sign is not restricted
        /// here.
        /// </summary>
        short RecurringGiorni { get; set; }
        //
        // Summary:
        //     Ottiene o imposta il nome dell'evento come viene visualizzato nel calendario.
        string EventName { get; set; }
        //
        // Summary:
        //     Ottiene o imposta il testo dell'evento visualizzato sotto forma di tooltip.
        string EventDescription { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore intero relativo alla lunghezza in minuti dell'evento.
        int EventLengthInMinuts { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore relativo al colore di sfodno della intera cella di
        //     visualizzazione dell'evento.
        Color EventColor { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un oggetto di tipo <see cref="System.Drawing.Font"/> relativo
        //     all'evento.
        Font EventFont { get; set; }
        //
        // Summary:
        //     Legacy property: This property has been left here for backward compatibility, if
        //     it's not taken item will be deleted in the next version of this component. Setting
        //     this property has NO EFFECT.
        Color EventTextColor { get; set; }
        //
        // Summary:
        //     Ottiene o imposta il valore intero corrispondente alla priorità dell'evento quando
        //     questo viene visualizzato con altri eventi diversi in una stessa giornata. Più
        //     questo valore è basso e maggiore è la sua priorità.
        int Rank { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano corrispondente alla caratteriistica di esecuzione
        //     dell'evento <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.cEvent"/> quando è associato
        //     ad un etichetta. Se questa proprietà ha valore uguale a True l'evento viene eseguito
        //     NON appena lo si digita nell'etichetta corrispondente, bensì quando l'utente esce
        //     dall'etichetta.
        bool IgnoreTimeComponent { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano corrispondente alla caratteriistica di considerabilità
        //     o meno dell'evento. Quando un evento è definito come non modificabile determina la
        //     condizione per cui si può comunque fare scrolling sull'interfaccia visuale del calendario,
        //     ma non è possibile apportare modifiche ad un evento già inserito.
        bool ReadOnlyEvent { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano relativo alla presentazione del Tooltips di
        //     visualizzazione dell'evento.
        bool TooltipEnabled { get; set; }
        //
        // Summary:
        //     Ottiene o imposta un valore booleano, se a True l'evento verra' presentato solo
        //     nel giorno in cui e' memorizzato e in tutti i giorni successivi, se False l'eventi
        //     verra' mostrato invariabilmente a seconda della <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.IEvent.RecurringFrequency"/>.
        //     Ha effetto solo se <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.IEvent.RecurringFrequency"/>
        //     è diversa da <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.RecurringFrequencies.Nessuna"/>
        bool ThisDayForwardOnly { get; set; }
        //
        // Summary:
        //     Memorizza il riferimento di un metodo associabile all'evento che deve segnalare
        //     una <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.RecurringFrequencies.Personalizzato"/>
        //
        // Restituisce:
        //     Restituisce un valore booleano con il true che segnala la presenza dell'evento
        //     in quella data.
        CustomRecurringFrequenciesHandler CustomRecurringFunction { get; set; }
        //
        // Summary:
        //     Method to support cloning.
        //
        // Restituisce:
        //     Returns a new copy of this instance.
        IEvent Clone();
    }
    
    /// <summary>
    /// Evento del calendario: implementazione di <see cref="IEvent"/> con i valori iniziali
    /// descritti dall'interfaccia.
    /// </summary>
    public class cEvent : IEvent {
        public bool AllarmEnabled { get; set; }
        public int AllarmHour { get; set; }
        public int AllarmMinute { get; set; }
        public string AllarmSoundFile { get; set; } = @"%systemroot%\Media\chimes.wav";
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime DateFiredAllarm { get; set; } = DateTime.Now;
        public DateTime ExpiryDay { get; set; } = DateTime.MaxValue;
        public bool Enabled { get; set; }
        public RecurringFrequencies RecurringFrequency { get; set; }
        public short RecurringGiorni { get; set; }
        public string EventName { get; set; }
        public string EventDescription { get; set; }
        public int EventLengthInMinuts { get; set; }
        public Color EventColor { get; set; }
        public Font EventFont { get; set; }
        public Color EventTextColor { get; set; }
        public int Rank { get; set; }
        public bool IgnoreTimeComponent { get; set; }
        public bool ReadOnlyEvent { get; set; }
        public bool TooltipEnabled { get; set; }
        public bool ThisDayForwardOnly { get; set; }
        public CustomRecurringFrequenciesHandler CustomRecurringFunction { get; set; }

        /// <summary>
        /// Copia indipendente: il font è clonato, così liberarne uno non tocca l'altro.
        /// </summary>
        public IEvent Clone() {
            cEvent Copia = (cEvent)MemberwiseClone();
            if (EventFont != null) Copia.EventFont = (Font)EventFont.Clone();
            return Copia;
        }
    }

    /// <summary>
    /// Summary description for RecurringFrequencies.
    /// </summary>
    public enum RecurringFrequencies {
        // Summary:
        //     Selezione che annulla preventivamente la frequenza di ripetizione di un evento.
        Nessuna = 0,
        //
        // Summary:
        //     Frequenza di ripetizione quotidiano
        Giornaliera = 1,
        //
        // Summary:
        //     Frequenza di ripetizione dal lunedì al venerdì
        GiorniFeriali = 2,
        //
        // Summary:
        //     Frequenza di ripetizione nei giorni dispari
        GiorniDispari = 3,
        //
        // Summary:
        //     Frequenza di ripetizione nei giorni pari.
        GiorniPari = 4,
        //
        // Summary:
        //     Frequenza di ripetizione settimanale.
        Settimanale = 5,
        //
        // Summary:
        //     Frequenza di ripetizione mensile.
        Mensile = 6,
        //
        // Summary:
        //     Frequenza di ripetizione annuale..
        Annuale = 7,
        //
        // Summary:
        //     Frequenza di ripetizione in week-end, cioè il sabato e la domenica..
        OgniFineSettimana = 8,
        //
        // Summary:
        //     Frequenza di ripetizione ogni X giorni.
        OgniTotGiorni = 9,
        //
        // Summary:
        //     Ad un evento individualmente può essere definita una sua specifica frequenza di
        //     ripetizione usando questo valore e associando all'evento una funzione metodo corrispondente
        //     <see cref="Sistema.Gestioni.Planning.NORSAFEN_Calendar.CustomRecurringFrequenciesHandler"/>
        Personalizzato = 99,
    }

    /// <summary>
    /// Monday is 0 here. In System.DayOfWeek, Sunday is 0, so converting needs a shift:
    /// DayOfWeek.Sunday (0) maps to Domenica (6), and DayOfWeek.Monday (1) maps to Lunedi (0).
    /// </summary>
    internal enum eGiorniDellaSettimana { 
        /// <summary>
        /// Lunedi is the default value of this enum, so an unset field reads as Monday.
        /// </summary>
        Lunedi,
        Martedi,
        Mercoledi,
        Giovedi,
        Venerdi,
        /// <summary>
        /// Sabato is 5 and Domenica is 6, so a weekend test on this enum is value &gt;= 5.
        /// </summary>
        Sabato,
        Domenica,
    }
    
    /// <summary>
    /// Summary description for CalendarViews.
    /// </summary>
    public enum CalendarViews {
        // Summary:
        //     Vista mensile del calendario standard
        Month = 1,
        //
        // Summary:
        //     Vista giornaliera dell'evento
        Day = 2,     
        
    }

    /// <summary>
    /// Return true when evnt should appear on day. This handler backs the Personalizzato
    /// recurrence.
    /// </summary>
    public delegate bool CustomRecurringFrequenciesHandler(IEvent evnt, DateTime day);
}
