using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using RALVINIXGuardian;

namespace SmartControllerA
{
    /// <summary>
    /// The attendance panel: the card holder, the chip, and when the card was put in and taken out.
    /// </summary>
    public class Yoklama : System.Windows.Forms.Form
    {
        private Label lblAdSoyad;
        private Label lblKart;
        private Label lblGiris;
        private Label lblCikis;

        public Yoklama(PrivateFontCollection fonts, Prompt p)
        {
            InitializeComponent();
            this.Font = new Font(fonts.Families[0], 10);
        }

        /// <summary>
        /// Fills the panel from the card; state 0 shows it, state 2 (the card taken out) hides it.
        /// </summary>
        public void ShowPanel(CardOperator card, int state)
        {
            lblAdSoyad.Text = card.paramList.ContainsKey("kAdSoyad") ? card.paramList["kAdSoyad"] : "";
            lblKart.Text = card.cardId;
            lblGiris.Text = Program.lastCardConnectTime;
            lblCikis.Text = Program.lastCardDisconnectTime == "0" ? "" : Program.lastCardDisconnectTime;
            if (state == 0)
            {
                this.Show();
                this.Activate();
            }
            else if (state == 2)
            {
                this.Hide();
            }
        }

        private void Yoklama_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The panel is kept for the next time: closing it only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            TableLayoutPanel tablo = new TableLayoutPanel();
            this.lblAdSoyad = new Label();
            this.lblKart = new Label();
            this.lblGiris = new Label();
            this.lblCikis = new Label();
            string[] basliklar = { "Ad Soyad :", "Kart No :", "Giriş :", "Çıkış :" };
            Label[] degerler = { this.lblAdSoyad, this.lblKart, this.lblGiris, this.lblCikis };
            tablo.ColumnCount = 2;
            tablo.Dock = DockStyle.Fill;
            tablo.Padding = new Padding(10);
            for (int i = 0; i < degerler.Length; i++)
            {
                tablo.Controls.Add(new Label { Text = basliklar[i], AutoSize = true, ForeColor = Color.DodgerBlue }, 0, i);
                degerler[i].AutoSize = true;
                tablo.Controls.Add(degerler[i], 1, i);
            }
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(340, 150);
            this.Controls.Add(tablo);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = global::SmartControllerA.Properties.Resources.appicon;
            this.Name = "Yoklama";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Yoklama Bilgileri";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.Yoklama_FormClosing);
        }
        #endregion
    }
}
