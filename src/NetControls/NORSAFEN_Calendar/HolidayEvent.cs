/*
 * Read-only, always-enabled calendar event preset for holidays, with a bold white-on-blue look,
 * tooltips, no recurrence and the time of day ignored.
 */
using System.Web;
using System.Windows.Forms;

namespace AlleMex.NetControls.NORSAFEN_Calendar
{
    class HolidayEvent : cEvent
    {
        internal HolidayEvent() : base()
        {
            EventColor = System.Drawing.Color.FromArgb(80, 170, 255);
            EventFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
            EventTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Rank = 1;
            // The length is in minutes, so 3600 is 60 hours.
            EventLengthInMinuts = 3600;
            ReadOnlyEvent = true;
            Enabled = true;
            IgnoreTimeComponent = true;
            TooltipEnabled = true;
            ThisDayForwardOnly = false;
            RecurringFrequency = RecurringFrequencies.Nessuna;
        }
    }
}
