namespace SmartControllerA
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.boxOk = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.boxPwd = new System.Windows.Forms.GroupBox();
            this.grpVKeyPad = new System.Windows.Forms.GroupBox();
            this.bta = new System.Windows.Forms.Button();
            this.btt = new System.Windows.Forms.Button();
            this.btn = new System.Windows.Forms.Button();
            this.bts = new System.Windows.Forms.Button();
            this.bt9 = new System.Windows.Forms.Button();
            this.bt8 = new System.Windows.Forms.Button();
            this.bt7 = new System.Windows.Forms.Button();
            this.bt6 = new System.Windows.Forms.Button();
            this.bt5 = new System.Windows.Forms.Button();
            this.bt4 = new System.Windows.Forms.Button();
            this.bt3 = new System.Windows.Forms.Button();
            this.bt2 = new System.Windows.Forms.Button();
            this.bt1 = new System.Windows.Forms.Button();
            this.bt0 = new System.Windows.Forms.Button();
            this.usrPwd = new System.Windows.Forms.TextBox();
            this.lblHidPass = new System.Windows.Forms.Label();
            this.lblUyari = new System.Windows.Forms.Label();
            this.lblPs = new System.Windows.Forms.Label();
            this.btnKartOku = new System.Windows.Forms.Button();
            this.lblUid = new System.Windows.Forms.Label();
            this.lblKimlik = new System.Windows.Forms.Label();
            this.lblTmp = new System.Windows.Forms.Label();
            this.lblMesaj = new System.Windows.Forms.Label();
            this.lblGrv = new System.Windows.Forms.Label();
            this.lblTc = new System.Windows.Forms.Label();
            this.lblSicil = new System.Windows.Forms.Label();
            this.lblSoyad = new System.Windows.Forms.Label();
            this.lblAd = new System.Windows.Forms.Label();
            this.lblChip = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.boxOk.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.boxPwd.SuspendLayout();
            this.grpVKeyPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // boxOk
            // 
            this.boxOk.Controls.Add(this.panel1);
            this.boxOk.Controls.Add(this.boxPwd);
            this.boxOk.Controls.Add(this.lblUid);
            this.boxOk.Controls.Add(this.lblKimlik);
            this.boxOk.Controls.Add(this.lblTmp);
            this.boxOk.Controls.Add(this.lblMesaj);
            this.boxOk.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.boxOk.ForeColor = System.Drawing.SystemColors.Highlight;
            this.boxOk.Location = new System.Drawing.Point(0, 6);
            this.boxOk.Name = "boxOk";
            this.boxOk.Size = new System.Drawing.Size(600, 288);
            this.boxOk.TabIndex = 15;
            this.boxOk.TabStop = false;
            this.boxOk.Text = ":.. Bilgisayar Kilitlendi ..:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(502, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(84, 54);
            this.panel1.TabIndex = 27;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ErrorImage = global::SmartControllerA.Properties.Resources.logo;
            this.pictureBox1.Image = global::SmartControllerA.Properties.Resources.logo;
            this.pictureBox1.InitialImage = global::SmartControllerA.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(7, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 42);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            // 
            // boxPwd
            // 
            this.boxPwd.Controls.Add(this.btnClear);
            this.boxPwd.Controls.Add(this.grpVKeyPad);
            this.boxPwd.Controls.Add(this.usrPwd);
            this.boxPwd.Controls.Add(this.lblHidPass);
            this.boxPwd.Controls.Add(this.lblUyari);
            this.boxPwd.Controls.Add(this.lblPs);
            this.boxPwd.Controls.Add(this.btnKartOku);
            this.boxPwd.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.boxPwd.ForeColor = System.Drawing.SystemColors.Highlight;
            this.boxPwd.Location = new System.Drawing.Point(46, 101);
            this.boxPwd.Name = "boxPwd";
            this.boxPwd.Size = new System.Drawing.Size(510, 154);
            this.boxPwd.TabIndex = 26;
            this.boxPwd.TabStop = false;
            this.boxPwd.Text = ":..  Ek Güvenlik  ..:";
            this.boxPwd.Visible = false;
            // 
            // grpVKeyPad
            // 
            this.grpVKeyPad.Controls.Add(this.bta);
            this.grpVKeyPad.Controls.Add(this.btt);
            this.grpVKeyPad.Controls.Add(this.btn);
            this.grpVKeyPad.Controls.Add(this.bts);
            this.grpVKeyPad.Controls.Add(this.bt9);
            this.grpVKeyPad.Controls.Add(this.bt8);
            this.grpVKeyPad.Controls.Add(this.bt7);
            this.grpVKeyPad.Controls.Add(this.bt6);
            this.grpVKeyPad.Controls.Add(this.bt5);
            this.grpVKeyPad.Controls.Add(this.bt4);
            this.grpVKeyPad.Controls.Add(this.bt3);
            this.grpVKeyPad.Controls.Add(this.bt2);
            this.grpVKeyPad.Controls.Add(this.bt1);
            this.grpVKeyPad.Controls.Add(this.bt0);
            this.grpVKeyPad.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpVKeyPad.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpVKeyPad.Location = new System.Drawing.Point(32, 96);
            this.grpVKeyPad.Name = "grpVKeyPad";
            this.grpVKeyPad.Size = new System.Drawing.Size(449, 45);
            this.grpVKeyPad.TabIndex = 28;
            this.grpVKeyPad.TabStop = false;
            // 
            // bta
            // 
            this.bta.BackColor = System.Drawing.Color.DodgerBlue;
            this.bta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bta.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bta.ForeColor = System.Drawing.Color.White;
            this.bta.Location = new System.Drawing.Point(377, 13);
            this.bta.Name = "bta";
            this.bta.Size = new System.Drawing.Size(25, 25);
            this.bta.TabIndex = 36;
            this.bta.Text = "+";
            this.bta.UseVisualStyleBackColor = false;
            this.bta.Click += new System.EventHandler(this.bta_Click);
            // 
            // btt
            // 
            this.btt.BackColor = System.Drawing.Color.DodgerBlue;
            this.btt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btt.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btt.ForeColor = System.Drawing.Color.White;
            this.btt.Location = new System.Drawing.Point(346, 13);
            this.btt.Name = "btt";
            this.btt.Size = new System.Drawing.Size(25, 25);
            this.btt.TabIndex = 35;
            this.btt.Text = "-";
            this.btt.UseVisualStyleBackColor = false;
            this.btt.Click += new System.EventHandler(this.btt_Click);
            // 
            // btn
            // 
            this.btn.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btn.ForeColor = System.Drawing.Color.White;
            this.btn.Location = new System.Drawing.Point(315, 13);
            this.btn.Name = "btn";
            this.btn.Size = new System.Drawing.Size(25, 25);
            this.btn.TabIndex = 34;
            this.btn.Text = ".";
            this.btn.UseVisualStyleBackColor = false;
            this.btn.Click += new System.EventHandler(this.btn_Click);
            // 
            // bts
            // 
            this.bts.BackColor = System.Drawing.Color.DodgerBlue;
            this.bts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bts.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bts.ForeColor = System.Drawing.Color.White;
            this.bts.Location = new System.Drawing.Point(406, 13);
            this.bts.Name = "bts";
            this.bts.Size = new System.Drawing.Size(37, 25);
            this.bts.TabIndex = 33;
            this.bts.Text = "Sil";
            this.bts.UseVisualStyleBackColor = false;
            this.bts.Click += new System.EventHandler(this.bts_Click);
            // 
            // bt9
            // 
            this.bt9.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt9.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt9.ForeColor = System.Drawing.Color.White;
            this.bt9.Location = new System.Drawing.Point(284, 13);
            this.bt9.Name = "bt9";
            this.bt9.Size = new System.Drawing.Size(25, 25);
            this.bt9.TabIndex = 32;
            this.bt9.Text = "9";
            this.bt9.UseVisualStyleBackColor = false;
            this.bt9.Click += new System.EventHandler(this.bt9_Click);
            // 
            // bt8
            // 
            this.bt8.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt8.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt8.ForeColor = System.Drawing.Color.White;
            this.bt8.Location = new System.Drawing.Point(253, 13);
            this.bt8.Name = "bt8";
            this.bt8.Size = new System.Drawing.Size(25, 25);
            this.bt8.TabIndex = 31;
            this.bt8.Text = "8";
            this.bt8.UseVisualStyleBackColor = false;
            this.bt8.Click += new System.EventHandler(this.bt8_Click);
            // 
            // bt7
            // 
            this.bt7.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt7.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt7.ForeColor = System.Drawing.Color.White;
            this.bt7.Location = new System.Drawing.Point(222, 13);
            this.bt7.Name = "bt7";
            this.bt7.Size = new System.Drawing.Size(25, 25);
            this.bt7.TabIndex = 30;
            this.bt7.Text = "7";
            this.bt7.UseVisualStyleBackColor = false;
            this.bt7.Click += new System.EventHandler(this.bt7_Click);
            // 
            // bt6
            // 
            this.bt6.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt6.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt6.ForeColor = System.Drawing.Color.White;
            this.bt6.Location = new System.Drawing.Point(191, 13);
            this.bt6.Name = "bt6";
            this.bt6.Size = new System.Drawing.Size(25, 25);
            this.bt6.TabIndex = 29;
            this.bt6.Text = "6";
            this.bt6.UseVisualStyleBackColor = false;
            this.bt6.Click += new System.EventHandler(this.bt6_Click);
            // 
            // bt5
            // 
            this.bt5.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt5.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt5.ForeColor = System.Drawing.Color.White;
            this.bt5.Location = new System.Drawing.Point(160, 13);
            this.bt5.Name = "bt5";
            this.bt5.Size = new System.Drawing.Size(25, 25);
            this.bt5.TabIndex = 28;
            this.bt5.Text = "5";
            this.bt5.UseVisualStyleBackColor = false;
            this.bt5.Click += new System.EventHandler(this.bt5_Click);
            // 
            // bt4
            // 
            this.bt4.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt4.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt4.ForeColor = System.Drawing.Color.White;
            this.bt4.Location = new System.Drawing.Point(129, 13);
            this.bt4.Name = "bt4";
            this.bt4.Size = new System.Drawing.Size(25, 25);
            this.bt4.TabIndex = 27;
            this.bt4.Text = "4";
            this.bt4.UseVisualStyleBackColor = false;
            this.bt4.Click += new System.EventHandler(this.bt4_Click);
            // 
            // bt3
            // 
            this.bt3.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt3.ForeColor = System.Drawing.Color.White;
            this.bt3.Location = new System.Drawing.Point(98, 13);
            this.bt3.Name = "bt3";
            this.bt3.Size = new System.Drawing.Size(25, 25);
            this.bt3.TabIndex = 26;
            this.bt3.Text = "3";
            this.bt3.UseVisualStyleBackColor = false;
            this.bt3.Click += new System.EventHandler(this.bt3_Click);
            // 
            // bt2
            // 
            this.bt2.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt2.ForeColor = System.Drawing.Color.White;
            this.bt2.Location = new System.Drawing.Point(67, 13);
            this.bt2.Name = "bt2";
            this.bt2.Size = new System.Drawing.Size(25, 25);
            this.bt2.TabIndex = 25;
            this.bt2.Text = "2";
            this.bt2.UseVisualStyleBackColor = false;
            this.bt2.Click += new System.EventHandler(this.bt2_Click);
            // 
            // bt1
            // 
            this.bt1.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt1.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt1.ForeColor = System.Drawing.Color.White;
            this.bt1.Location = new System.Drawing.Point(37, 13);
            this.bt1.Name = "bt1";
            this.bt1.Size = new System.Drawing.Size(25, 25);
            this.bt1.TabIndex = 24;
            this.bt1.Text = "1";
            this.bt1.UseVisualStyleBackColor = false;
            this.bt1.Click += new System.EventHandler(this.bt1_Click);
            // 
            // bt0
            // 
            this.bt0.BackColor = System.Drawing.Color.DodgerBlue;
            this.bt0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt0.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bt0.ForeColor = System.Drawing.Color.White;
            this.bt0.Location = new System.Drawing.Point(6, 13);
            this.bt0.Name = "bt0";
            this.bt0.Size = new System.Drawing.Size(25, 25);
            this.bt0.TabIndex = 23;
            this.bt0.Text = "0";
            this.bt0.UseVisualStyleBackColor = false;
            this.bt0.Click += new System.EventHandler(this.bt0_Click);
            // 
            // usrPwd
            // 
            this.usrPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usrPwd.ForeColor = System.Drawing.Color.DodgerBlue;
            this.usrPwd.Location = new System.Drawing.Point(179, 33);
            this.usrPwd.Name = "usrPwd";
            this.usrPwd.Size = new System.Drawing.Size(106, 23);
            this.usrPwd.TabIndex = 22;
            this.usrPwd.TabStop = false;
            this.usrPwd.UseSystemPasswordChar = true;
            this.usrPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.usrPwd_KeyPress);
            // 
            // lblHidPass
            // 
            this.lblHidPass.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblHidPass.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblHidPass.Location = new System.Drawing.Point(177, 33);
            this.lblHidPass.Name = "lblHidPass";
            this.lblHidPass.Size = new System.Drawing.Size(110, 24);
            this.lblHidPass.TabIndex = 21;
            // 
            // lblUyari
            // 
            this.lblUyari.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.lblUyari.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblUyari.Location = new System.Drawing.Point(32, 76);
            this.lblUyari.Name = "lblUyari";
            this.lblUyari.Size = new System.Drawing.Size(449, 17);
            this.lblUyari.TabIndex = 20;
            this.lblUyari.Text = "Kartınıza ek güvenlik önlemi olarak şifre tanımlanmış!";
            this.lblUyari.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPs
            // 
            this.lblPs.AutoSize = true;
            this.lblPs.Location = new System.Drawing.Point(101, 37);
            this.lblPs.Name = "lblPs";
            this.lblPs.Size = new System.Drawing.Size(70, 17);
            this.lblPs.TabIndex = 19;
            this.lblPs.Text = "Şifreniz ..::";
            // 
            // btnKartOku
            // 
            this.btnKartOku.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnKartOku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKartOku.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKartOku.ForeColor = System.Drawing.Color.White;
            this.btnKartOku.Location = new System.Drawing.Point(297, 32);
            this.btnKartOku.Name = "btnKartOku";
            this.btnKartOku.Size = new System.Drawing.Size(72, 28);
            this.btnKartOku.TabIndex = 0;
            this.btnKartOku.Text = "Tamam";
            this.btnKartOku.UseVisualStyleBackColor = false;
            this.btnKartOku.Click += new System.EventHandler(this.btnKartOku_Click);
            // 
            // lblUid
            // 
            this.lblUid.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblUid.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblUid.ForeColor = System.Drawing.Color.White;
            this.lblUid.Location = new System.Drawing.Point(311, 41);
            this.lblUid.Name = "lblUid";
            this.lblUid.Size = new System.Drawing.Size(144, 26);
            this.lblUid.TabIndex = 20;
            this.lblUid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKimlik
            // 
            this.lblKimlik.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblKimlik.ForeColor = System.Drawing.Color.White;
            this.lblKimlik.Location = new System.Drawing.Point(157, 43);
            this.lblKimlik.Name = "lblKimlik";
            this.lblKimlik.Size = new System.Drawing.Size(158, 24);
            this.lblKimlik.TabIndex = 19;
            this.lblKimlik.Text = "Bilgisayar Kimliği ...::";
            this.lblKimlik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTmp
            // 
            this.lblTmp.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblTmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTmp.ForeColor = System.Drawing.Color.White;
            this.lblTmp.Location = new System.Drawing.Point(0, 38);
            this.lblTmp.Name = "lblTmp";
            this.lblTmp.Size = new System.Drawing.Size(600, 34);
            this.lblTmp.TabIndex = 18;
            this.lblTmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMesaj
            // 
            this.lblMesaj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMesaj.BackColor = System.Drawing.SystemColors.Window;
            this.lblMesaj.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblMesaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMesaj.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMesaj.Location = new System.Drawing.Point(33, 156);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMesaj.Size = new System.Drawing.Size(510, 62);
            this.lblMesaj.TabIndex = 14;
            this.lblMesaj.Text = "Lütfen kartınızı tekrar takınız...";
            this.lblMesaj.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGrv
            // 
            this.lblGrv.AutoSize = true;
            this.lblGrv.ForeColor = System.Drawing.SystemColors.Window;
            this.lblGrv.Location = new System.Drawing.Point(237, 466);
            this.lblGrv.Name = "lblGrv";
            this.lblGrv.Size = new System.Drawing.Size(35, 13);
            this.lblGrv.TabIndex = 30;
            this.lblGrv.Text = "label2";
            // 
            // lblTc
            // 
            this.lblTc.AutoSize = true;
            this.lblTc.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTc.Location = new System.Drawing.Point(188, 443);
            this.lblTc.Name = "lblTc";
            this.lblTc.Size = new System.Drawing.Size(30, 13);
            this.lblTc.TabIndex = 29;
            this.lblTc.Text = "lblTc";
            // 
            // lblSicil
            // 
            this.lblSicil.AutoSize = true;
            this.lblSicil.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSicil.Location = new System.Drawing.Point(61, 470);
            this.lblSicil.Name = "lblSicil";
            this.lblSicil.Size = new System.Drawing.Size(36, 13);
            this.lblSicil.TabIndex = 28;
            this.lblSicil.Text = "lblSicil";
            // 
            // lblSoyad
            // 
            this.lblSoyad.AutoSize = true;
            this.lblSoyad.ForeColor = System.Drawing.SystemColors.Window;
            this.lblSoyad.Location = new System.Drawing.Point(110, 443);
            this.lblSoyad.Name = "lblSoyad";
            this.lblSoyad.Size = new System.Drawing.Size(47, 13);
            this.lblSoyad.TabIndex = 27;
            this.lblSoyad.Text = "lblSoyad";
            // 
            // lblAd
            // 
            this.lblAd.AutoSize = true;
            this.lblAd.ForeColor = System.Drawing.SystemColors.Window;
            this.lblAd.Location = new System.Drawing.Point(74, 443);
            this.lblAd.Name = "lblAd";
            this.lblAd.Size = new System.Drawing.Size(30, 13);
            this.lblAd.TabIndex = 26;
            this.lblAd.Text = "lblAd";
            // 
            // lblChip
            // 
            this.lblChip.AutoSize = true;
            this.lblChip.ForeColor = System.Drawing.SystemColors.Window;
            this.lblChip.Location = new System.Drawing.Point(143, 470);
            this.lblChip.Name = "lblChip";
            this.lblChip.Size = new System.Drawing.Size(38, 13);
            this.lblChip.TabIndex = 24;
            this.lblChip.Text = "lblChip";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.DarkGray;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(372, 32);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(37, 28);
            this.btnClear.TabIndex = 37;
            this.btnClear.Text = "X";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.lblGrv);
            this.Controls.Add(this.boxOk);
            this.Controls.Add(this.lblChip);
            this.Controls.Add(this.lblSicil);
            this.Controls.Add(this.lblTc);
            this.Controls.Add(this.lblAd);
            this.Controls.Add(this.lblSoyad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " RALVINIX Guardian ";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.VisibleChanged += new System.EventHandler(this.Main_VisibleChanged);
            this.boxOk.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.boxPwd.ResumeLayout(false);
            this.boxPwd.PerformLayout();
            this.grpVKeyPad.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox boxOk;
        private System.Windows.Forms.Label lblMesaj;
        private System.Windows.Forms.Label lblUid;
        private System.Windows.Forms.Label lblTmp;
        private System.Windows.Forms.Label lblKimlik;
        private System.Windows.Forms.Label lblChip;
        private System.Windows.Forms.Label lblTc;
        private System.Windows.Forms.Label lblSicil;
        private System.Windows.Forms.Label lblSoyad;
        private System.Windows.Forms.Label lblAd;
        private System.Windows.Forms.Label lblGrv;
        private System.Windows.Forms.GroupBox boxPwd;
        private System.Windows.Forms.TextBox usrPwd;
        private System.Windows.Forms.Label lblHidPass;
        private System.Windows.Forms.Label lblUyari;
        private System.Windows.Forms.Label lblPs;
        private System.Windows.Forms.Button btnKartOku;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpVKeyPad;
        private System.Windows.Forms.Button bta;
        private System.Windows.Forms.Button btt;
        private System.Windows.Forms.Button btn;
        private System.Windows.Forms.Button bts;
        private System.Windows.Forms.Button bt9;
        private System.Windows.Forms.Button bt8;
        private System.Windows.Forms.Button bt7;
        private System.Windows.Forms.Button bt6;
        private System.Windows.Forms.Button bt5;
        private System.Windows.Forms.Button bt4;
        private System.Windows.Forms.Button bt3;
        private System.Windows.Forms.Button bt2;
        private System.Windows.Forms.Button bt1;
        private System.Windows.Forms.Button bt0;
        private System.Windows.Forms.Button btnClear;
    }
}
