using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SmartControllerA
{
    /// <summary>
    /// The program's dialog: a message with buttons, the About box, the unauthorised-login list and
    /// the licence entry. It also keeps the settings and the licence in the registry and the log in
    /// a file beside the program.
    /// </summary>
    public class Prompt : System.Windows.Forms.Form
    {
        private const string programAnahtari = "Software\\SmartControllerA";
        private static readonly string[] ayarAnahtarlari = { "otr_kapat", "blg_kapat", "tus_takimi", "senzyt", "senzyk", "otr_sure", "shut_sure", "ek" };
        // Only the public half of the key that licences are signed with.
        private const string lisansAnahtari = "<RSAKeyValue><Modulus>xR1Ootz7ybfRZ1RIeObree68dHHOxHkvvo/mY76JjZDUgNn5DV/bkR1RMuBKHJwDCFmBwHnPvaSVbp4aiI7Y3LBsIrqvqugQauhAwd54ib60opg45TrN6y7kshf2+pQYasuk4kaxzcAhffrJ16cCPkP2wuMkq8EySIV53tdRJJGdn8OMIwiPs6RrXLPhpA3v3Jw184x3U1/ZA9NrIU7eeAD6Es1dSAvT5/uLMVvP+bNATFYxjs2qILJ8s23OS1Pm9iI5SmgviUxGUnjoUaqKWhGckBEDuq0i3cspm5V0Gk/548el1OkwYeIxcGhIoBKCtxacatrqhwFneG0etZXLhw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public string aktivasyon_kodu = "";
        private string lisansUid;

        private Label lblMesaj;
        private PictureBox pictureBox1;
        private TextBox txtLisans;
        private ListView lstLog;
        private FlowLayoutPanel pnlButonlar;
        private Button btnEvet;
        private Button btnHayir;
        private Button btnTamam;

        public Prompt(PrivateFontCollection fonts)
        {
            InitializeComponent();
            this.Font = new Font(fonts.Families[0], 10);
        }

        private static string logDosyasi
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartControllerA.log"); }
        }

        /// <summary>
        /// "dialog": a message and buttons; "about": the logo, a message and Tamam; "log": the
        /// unauthorised-login list.
        /// </summary>
        public void setType(string tip)
        {
            lisansUid = null;
            pictureBox1.Visible = tip == "about";
            lstLog.Visible = tip == "log";
            lblMesaj.Visible = tip != "log";
            txtLisans.Visible = false;
            this.ClientSize = tip == "log" ? new Size(640, 360) : new Size(420, 220);
            if (tip == "log")
                setBtnText("", "", "Tamam");
        }

        /// <summary>
        /// vurgulu: a question or confirmation, shown in the program's blue; otherwise plain text.
        /// </summary>
        public void setMesaj(string mesaj, bool vurgulu)
        {
            lblMesaj.Text = mesaj;
            lblMesaj.ForeColor = vurgulu ? Color.DodgerBlue : SystemColors.ControlText;
        }

        /// <summary>
        /// The texts of the Evet (Yes), Hayır (No) and Tamam (OK) buttons; an empty text hides its button.
        /// </summary>
        public void setBtnText(string evet, string hayir, string tamam)
        {
            btnEvet.Text = evet;
            btnHayir.Text = hayir;
            btnTamam.Text = tamam;
            btnEvet.Visible = evet != "";
            btnHayir.Visible = hayir != "";
            btnTamam.Visible = tamam != "";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (lisansUid == null)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            string lisans = txtLisans.Text.Trim();
            if (lisansKodu(lisans, lisansUid) == null)
            {
                setMesaj("Bilgisayar Kimliği: " + lisansUid + "\r\n\nGirilen lisans geçersiz!..", true);
                return;
            }
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(programAnahtari))
            {
                anahtar.SetValue("Lisans", lisans);
            }
            readLicanse(lisansUid);
            this.DialogResult = DialogResult.OK;
        }

        #region Lisans
        /// <summary>
        /// A licence is "payload.signature", both Base64: the payload is "computer ID;activation
        /// code" in UTF-8, signed (RSA, SHA-256). Gives the activation code of a valid licence for
        /// this computer ID, else null.
        /// </summary>
        private static string lisansKodu(string lisans, string uid)
        {
            try
            {
                string[] parcalar = lisans.Split('.');
                byte[] icerik = Convert.FromBase64String(parcalar[0]);
                using (RSA rsa = RSA.Create())
                {
                    rsa.FromXmlString(lisansAnahtari);
                    if (parcalar.Length != 2 || !rsa.VerifyData(icerik, Convert.FromBase64String(parcalar[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                        return null;
                }
                string[] alanlar = Encoding.UTF8.GetString(icerik).Split(';');
                return alanlar.Length == 2 && alanlar[0] == uid ? alanlar[1] : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool readLicanse(string uid)
        {
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(programAnahtari))
            {
                string kod = lisansKodu((string)anahtar.GetValue("Lisans", ""), uid);
                if (kod == null)
                    return false;
                aktivasyon_kodu = kod;
                return true;
            }
        }

        /// <summary>
        /// Licence entry: shows the computer ID and a box for the licence. Tamam stores only a valid one.
        /// </summary>
        public void setLisans(string uid)
        {
            setType("dialog");
            lisansUid = uid;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "Lisans Bilgileri";
            setMesaj("Bilgisayar Kimliği: " + uid + "\r\n\nLisans kodunuzu giriniz...", false);
            txtLisans.Text = "";
            txtLisans.Visible = true;
            setBtnText("", "Kapat", "Tamam");
        }
        #endregion

        #region Ayarlar ve Log
        public Dictionary<string, string> readSystemSettings()
        {
            Dictionary<string, string> ayarlar = new Dictionary<string, string>();
            using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(programAnahtari))
            {
                foreach (string ad in ayarAnahtarlari)
                    ayarlar[ad] = (string)anahtar.GetValue(ad, ad.EndsWith("_sure") ? "00:00" : "0");
            }
            return ayarlar;
        }

        public bool writeSystemSettings(string otr_kapat, string blg_kapat, string tus_takimi, string senzyt, string senzyk, string otr_sure, string shut_sure, string ek)
        {
            string[] degerler = { otr_kapat, blg_kapat, tus_takimi, senzyt, senzyk, otr_sure, shut_sure, ek };
            try
            {
                using (RegistryKey anahtar = Registry.CurrentUser.CreateSubKey(programAnahtari))
                {
                    for (int i = 0; i < ayarAnahtarlari.Length; i++)
                        anahtar.SetValue(ayarAnahtarlari[i], degerler[i]);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void writeLog(string cardId, string adSoyad, string tur, string durum, string aciklama, string tarih)
        {
            File.AppendAllText(logDosyasi, string.Join("\t", cardId, adSoyad, tur, durum, aciklama, tarih) + Environment.NewLine, Encoding.UTF8);
        }

        public void readLogs()
        {
            lstLog.Items.Clear();
            if (!File.Exists(logDosyasi))
                return;
            foreach (string satir in File.ReadAllLines(logDosyasi, Encoding.UTF8))
                lstLog.Items.Add(new ListViewItem(satir.Split('\t')));
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblMesaj = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtLisans = new System.Windows.Forms.TextBox();
            this.lstLog = new System.Windows.Forms.ListView();
            this.pnlButonlar = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEvet = new System.Windows.Forms.Button();
            this.btnHayir = new System.Windows.Forms.Button();
            this.btnTamam = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblMesaj
            //
            this.lblMesaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.lblMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lstLog
            //
            this.lstLog.Columns.Add("Kart No", 90);
            this.lstLog.Columns.Add("Ad Soyad", 120);
            this.lstLog.Columns.Add("Tür", 70);
            this.lstLog.Columns.Add("Durum", 50);
            this.lstLog.Columns.Add("Açıklama", 190);
            this.lstLog.Columns.Add("Tarih", 110);
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.FullRowSelect = true;
            this.lstLog.Name = "lstLog";
            this.lstLog.View = System.Windows.Forms.View.Details;
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::SmartControllerA.Properties.Resources.logo;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(420, 70);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            //
            // txtLisans
            //
            this.txtLisans.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLisans.Name = "txtLisans";
            //
            // pnlButonlar
            //
            this.pnlButonlar.Controls.Add(this.btnTamam);
            this.pnlButonlar.Controls.Add(this.btnHayir);
            this.pnlButonlar.Controls.Add(this.btnEvet);
            this.pnlButonlar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButonlar.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButonlar.Name = "pnlButonlar";
            this.pnlButonlar.Size = new System.Drawing.Size(420, 44);
            //
            // btnEvet, btnHayir, btnTamam
            //
            foreach (Button buton in new[] { this.btnEvet, this.btnHayir, this.btnTamam })
            {
                buton.BackColor = System.Drawing.Color.DodgerBlue;
                buton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                buton.ForeColor = System.Drawing.Color.White;
                buton.Size = new System.Drawing.Size(110, 32);
            }
            this.btnEvet.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnEvet.Name = "btnEvet";
            this.btnHayir.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnHayir.Name = "btnHayir";
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            //
            // Prompt
            //
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(420, 220);
            this.Controls.Add(this.lblMesaj);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtLisans);
            this.Controls.Add(this.pnlButonlar);
            this.Icon = global::SmartControllerA.Properties.Resources.appicon;
            this.Name = "Prompt";
            this.ShowInTaskbar = false;
            this.Text = "SmartControllerA";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
