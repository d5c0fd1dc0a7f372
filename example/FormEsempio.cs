using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AlleMex.NetControls;

namespace AlleMex.Esempio
{
    /// <summary>
    /// Programma di esempio: ospita i controlli della libreria come farebbe un'applicazione.
    /// </summary>
    class FormEsempio : Form
    {
        private readonly MenuArchivio menuArchivio = new MenuArchivio { Location = new Point(10, 10) };
        private readonly MenuArchivioAComparsa menuAComparsa = new MenuArchivioAComparsa { Location = new Point(10, 90) };
        private readonly RangeDateTime rangeDate = new RangeDateTime { Location = new Point(10, 130) };
        private readonly Label lDate = new Label { Location = new Point(10, 240), AutoSize = true };
        private readonly NORSAFEN_Chart grafico = new NORSAFEN_Chart { Location = new Point(560, 10), Size = new Size(400, 300) };
        private readonly Label lSpostamento = new Label { Location = new Point(560, 320), AutoSize = true, Text = "Trascinare un punto" };
        private readonly TextBox tHtml = new TextBox { Location = new Point(10, 360), Size = new Size(500, 80), Multiline = true, Text = "<p>Testo di <b>prova</b></p>" };
        private readonly Button bEditor = new Button { Location = new Point(520, 360), AutoSize = true, Text = "Editor HTML" };

        public FormEsempio()
        {
            Text = "Esempio AlleMex.NetControls";
            ClientSize = new Size(980, 460);

            menuArchivio.Rete = true;
            menuArchivio.BackupNumeroGiorni = 7;
            menuArchivio.BackupPath = Path.Combine(Application.StartupPath, "Backup");
            menuAComparsa.Rete = true;
            foreach (UCMenuArchivioBase menu in new UCMenuArchivioBase[] { menuArchivio, menuAComparsa })
            {
                menu.CambioArchivio += (sender, e) => true;
                menu.ExceptionGenerate += ex => MessageBox.Show(ex.Message, Text);
            }

            rangeDate.ChangedDate += (sender, e) => lDate.Text = "Da " + rangeDate.DataIniziale + " a " + rangeDate.DataFinale;

            grafico.ChartAreas.Add(new ChartArea());
            var serie = new Series("Punti");
            for (int i = 1; i <= 5; i++) serie.Points.AddXY(i * 10, i * i);
            grafico.Series.Add(serie);
            NORSAFEN_Chart.SetTipoMovimento(serie, eTipoMovimento.Entrambi);
            grafico.FineSpostamento += (x, y) => { lSpostamento.Text = string.Format("X = {0:0.##}  Y = {1:0.##}", x, y); return true; };

            bEditor.Click += (sender, e) => tHtml.Text = new FormHTMLEditor(false, true).Apri(tHtml.Text);

            Controls.AddRange(new Control[] { menuArchivio, menuAComparsa, rangeDate, lDate, grafico, lSpostamento, tHtml, bEditor });
            Shown += (sender, e) => menuArchivio.CreaCopiaBackup(false);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormEsempio());
        }
    }
}
