/*
 * Config is a borderless settings form that shows stored settings and saves edited ones. It reads
 * them through Prompt.readSystemSettings into three checkboxes and two pairs of hour/minute boxes.
 * It writes them back through Prompt.writeSystemSettings as "1"/"0" flags and "HH:MM" strings. The
 * same Prompt instance is then reused as the confirmation dialog. readData runs at construction,
 * on Load, on cancel and after a confirmed save, so the controls are refilled from the stored
 * values at each of these points.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace SmartControllerA
{
	public class Config : System.Windows.Forms.Form
	{		
        private Prompt promptForm;
        /// <summary>
        /// Replaced on every readData call; the keys read here are otr_kapat, otr_sure, blg_kapat,
        /// shut_sure and tus_takimi.
        /// </summary>
        public Dictionary<string, string> SystemSettings;
        private System.Windows.Forms.Button btnSettingsOk;
		private System.Windows.Forms.Button btnSettingsCancel;
		private System.Windows.Forms.CheckBox chkOturum;
		private System.Windows.Forms.PictureBox pictureBox1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public Config(PrivateFontCollection fonts, Prompt p)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must be assigned before readData, which calls promptForm.readSystemSettings outside
            // its try block.
            promptForm = p;
            StartPosition = FormStartPosition.Manual;
            // Pins the form to the top-right corner; with a 395-pixel-wide borderless form on a
            // 1920-pixel screen, Left becomes 1525.
            this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
            this.Top = 0;
            readData();
		}

        /// <summary>
        /// Acts as a toggle: a hidden form is shown and a visible one is hidden.
        /// </summary>
        public void ShowSettings(Prompt p)
        {
            if (this.Visible == false)
            {
                this.Show(); 
            }
            else
            {
                this.Hide();
            }
        }

		private void btnSettingsCancel_Click(object sender, System.EventArgs e)
		{
            // Reloading discards unsaved edits, so the next show starts from the stored values.
            readData();
			this.Hide ();
		}
		private void btnSettingsOk_Click(object sender, System.EventArgs e)
		{
            promptForm.FormBorderStyle = FormBorderStyle.None;
            promptForm.StartPosition = FormStartPosition.CenterScreen;
            // Turns the shared Prompt into a centered message box with only its third button
            // labelled.
            promptForm.setType("dialog");
            promptForm.setBtnText("", "", "Tamam");

			string otr_kapat, blg_kapat, tus_takimi, senzyt,senzyk, otr_sure, shut_sure;
		
			#region Ayarları Al
            
            if (chkOturum.Checked) otr_kapat = "1"; else otr_kapat = "0";
            if (chkShutdown.Checked) blg_kapat = "1"; else blg_kapat = "0";
            if (chkSound.Checked) tus_takimi = "1"; else tus_takimi = "0";
            // This form always writes "0" for these two values.
            senzyt = "0";
            senzyk = "0";
            // Pads each part to two digits, so "7" and "5" become "07:05" and empty boxes become
            // "00:00"; the range of the digits is not checked.
            otr_sure = otHH.Text.PadLeft(2, '0') + ":" + otMM.Text.PadLeft(2, '0');
            shut_sure = shHH.Text.PadLeft(2, '0') + ":" + shMM.Text.PadLeft(2, '0');
            #endregion

            
            // If the write returns false, no message appears and the form stays open with its
            // edits.
            if (promptForm.writeSystemSettings(otr_kapat, blg_kapat, tus_takimi, senzyt, senzyk, otr_sure, shut_sure, ""))
            {
                promptForm.setMesaj("\nAyarlarınız başarıyla kaydedildi!..", true);
                // The form closes and reloads only when the dialog returns OK.
                if (promptForm.ShowDialog() == DialogResult.OK)
                {
                    promptForm.Hide();
                    readData();
                    this.Hide();
                }
            }
		}
		#region Numeric Values
		/// <summary>
		/// Shared by all four time boxes: Backspace (char 8) passes, and any other key whose
		/// character is not 0-9 is suppressed.
		/// </summary>
		private void HH_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==8)  // Backspace karakterine izin ver
				e.Handled=false;
			else
				if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(),"[^0-9]"))
				e.Handled = true;		
		}
		#endregion
		#region CheckStateChange
		/// <summary>
		/// Also fires when readData sets Checked, keeping the boxes' Enabled state in step with the
		/// checkbox.
		/// </summary>
		private void chkOturum_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkOturum.Checked == true) otHH.Enabled = otMM.Enabled = true;
			else otHH.Enabled = otMM.Enabled = false;
		}

		private void chkShutdown_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkShutdown.Checked == true) shHH.Enabled = shMM.Enabled = true;
			else shHH.Enabled = shMM.Enabled = false;
		}
      

		#endregion
		#region ReadRegistry Settings
		public void readData ()
		{
            SystemSettings = promptForm.readSystemSettings();
            // A missing key or a time value without ':' throws here and is swallowed, leaving the
            // remaining controls as they were.
            try
            {
                string[] sure;

                #region Settings
                if (SystemSettings["otr_kapat"] == "1")
                {
                    chkOturum.Checked = otHH.Enabled = otMM.Enabled = true;
                    sure = SystemSettings["otr_sure"].Split(':');
                    otHH.Text = sure[0].PadLeft(2, '0');
                    otMM.Text = sure[1].PadLeft(2, '0');
                }
                else
                    chkOturum.Checked = otHH.Enabled = otMM.Enabled = false;

                if (SystemSettings["blg_kapat"] == "1")
                {
                    chkShutdown.Checked = shHH.Enabled = shMM.Enabled = true;
                    sure = SystemSettings["shut_sure"].Split(':');
                    shHH.Text = sure[0].PadLeft(2, '0');
                    shMM.Text = sure[1].PadLeft(2, '0');
                }
                else chkShutdown.Checked = shHH.Enabled = shMM.Enabled = false;

                // Only the exact string "1" checks the box.
                chkSound.Checked = SystemSettings["tus_takimi"] == "1";
                #endregion
                
            }
            catch { }
        }
      
		
		#endregion

		/// <summary>
		/// Load reads again so the first display matches the current stored values.
		/// </summary>
		private void Config_Load(object sender, System.EventArgs e)
		{
            readData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
			this.grpAyar = new System.Windows.Forms.GroupBox();
			this.chkSound = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.shMM = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.shHH = new System.Windows.Forms.TextBox();
			this.chkShutdown = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.otMM = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.otHH = new System.Windows.Forms.TextBox();
			this.chkOturum = new System.Windows.Forms.CheckBox();
			this.btnSettingsOk = new System.Windows.Forms.Button();
			this.btnSettingsCancel = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpAyar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// grpAyar
			// 
			this.grpAyar.Controls.Add(this.chkSound);
			this.grpAyar.Controls.Add(this.label8);
			this.grpAyar.Controls.Add(this.label7);
			this.grpAyar.Controls.Add(this.label4);
			this.grpAyar.Controls.Add(this.label5);
			this.grpAyar.Controls.Add(this.shMM);
			this.grpAyar.Controls.Add(this.label6);
			this.grpAyar.Controls.Add(this.shHH);
			this.grpAyar.Controls.Add(this.chkShutdown);
			this.grpAyar.Controls.Add(this.label1);
			this.grpAyar.Controls.Add(this.label3);
			this.grpAyar.Controls.Add(this.otMM);
			this.grpAyar.Controls.Add(this.label2);
			this.grpAyar.Controls.Add(this.otHH);
			this.grpAyar.Controls.Add(this.chkOturum);
			this.grpAyar.Font = new System.Drawing.Font("Century Gothic", 9.5F);
			this.grpAyar.ForeColor = System.Drawing.SystemColors.Highlight;
			this.grpAyar.Location = new System.Drawing.Point(12, 137);
			this.grpAyar.Name = "grpAyar";
			this.grpAyar.Size = new System.Drawing.Size(371, 198);
			this.grpAyar.TabIndex = 0;
			this.grpAyar.TabStop = false;
			this.grpAyar.Text = " Kart Çıkartıldığında ";
			// 
			// chkSound
			// 
			this.chkSound.Location = new System.Drawing.Point(40, 156);
			this.chkSound.Name = "chkSound";
			this.chkSound.Size = new System.Drawing.Size(266, 28);
			this.chkSound.TabIndex = 32;
			this.chkSound.Text = "  Windows seslerini kapat...";
			this.chkSound.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(98, 107);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(21, 22);
			this.label8.TabIndex = 31;
			this.label8.Text = ":";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(98, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(21, 22);
			this.label7.TabIndex = 30;
			this.label7.Text = ":";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(164, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(172, 22);
			this.label4.TabIndex = 29;
			this.label4.Text = "Sonra bilgisayarı kapat.";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(107, 82);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 22);
			this.label5.TabIndex = 28;
			this.label5.Text = "Dakika";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shMM
			// 
			this.shMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.shMM.Location = new System.Drawing.Point(121, 107);
			this.shMM.MaxLength = 2;
			this.shMM.Name = "shMM";
			this.shMM.Size = new System.Drawing.Size(24, 23);
			this.shMM.TabIndex = 27;
			this.shMM.Text = "00";
			this.shMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.shMM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HH_KeyPress);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(63, 82);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 22);
			this.label6.TabIndex = 26;
			this.label6.Text = "Saat";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shHH
			// 
			this.shHH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.shHH.Location = new System.Drawing.Point(70, 107);
			this.shHH.MaxLength = 2;
			this.shHH.Name = "shHH";
			this.shHH.Size = new System.Drawing.Size(24, 23);
			this.shHH.TabIndex = 25;
			this.shHH.Text = "00";
			this.shHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.shHH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HH_KeyPress);
			// 
			// chkShutdown
			// 
			this.chkShutdown.Location = new System.Drawing.Point(40, 101);
			this.chkShutdown.Name = "chkShutdown";
			this.chkShutdown.Size = new System.Drawing.Size(24, 28);
			this.chkShutdown.TabIndex = 24;
			this.chkShutdown.UseVisualStyleBackColor = true;
			this.chkShutdown.CheckStateChanged += new System.EventHandler(this.chkShutdown_CheckStateChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(164, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(172, 22);
			this.label1.TabIndex = 23;
			this.label1.Text = "Sonra oturumu kapat.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(107, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 22);
			this.label3.TabIndex = 17;
			this.label3.Text = "Dakika";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// otMM
			// 
			this.otMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.otMM.Location = new System.Drawing.Point(121, 48);
			this.otMM.MaxLength = 2;
			this.otMM.Name = "otMM";
			this.otMM.Size = new System.Drawing.Size(24, 23);
			this.otMM.TabIndex = 16;
			this.otMM.Text = "00";
			this.otMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.otMM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HH_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(63, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 22);
			this.label2.TabIndex = 15;
			this.label2.Text = "Saat";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// otHH
			// 
			this.otHH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.otHH.Location = new System.Drawing.Point(70, 48);
			this.otHH.MaxLength = 2;
			this.otHH.Name = "otHH";
			this.otHH.Size = new System.Drawing.Size(24, 23);
			this.otHH.TabIndex = 14;
			this.otHH.Text = "00";
			this.otHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.otHH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HH_KeyPress);
			// 
			// chkOturum
			// 
			this.chkOturum.Location = new System.Drawing.Point(40, 42);
			this.chkOturum.Name = "chkOturum";
			this.chkOturum.Size = new System.Drawing.Size(24, 28);
			this.chkOturum.TabIndex = 12;
			this.chkOturum.UseVisualStyleBackColor = true;
			this.chkOturum.CheckStateChanged += new System.EventHandler(this.chkOturum_CheckStateChanged);
			// 
			// btnSettingsOk
			// 
			this.btnSettingsOk.BackColor = System.Drawing.Color.DodgerBlue;
			this.btnSettingsOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSettingsOk.ForeColor = System.Drawing.Color.White;
			this.btnSettingsOk.Location = new System.Drawing.Point(69, 352);
			this.btnSettingsOk.Name = "btnSettingsOk";
			this.btnSettingsOk.Size = new System.Drawing.Size(126, 32);
			this.btnSettingsOk.TabIndex = 2;
			this.btnSettingsOk.Text = "Tamam";
			this.btnSettingsOk.UseVisualStyleBackColor = false;
			this.btnSettingsOk.Click += new System.EventHandler(this.btnSettingsOk_Click);
			// 
			// btnSettingsCancel
			// 
			this.btnSettingsCancel.BackColor = System.Drawing.Color.DodgerBlue;
			this.btnSettingsCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSettingsCancel.ForeColor = System.Drawing.Color.White;
			this.btnSettingsCancel.Location = new System.Drawing.Point(201, 352);
			this.btnSettingsCancel.Name = "btnSettingsCancel";
			this.btnSettingsCancel.Size = new System.Drawing.Size(126, 32);
			this.btnSettingsCancel.TabIndex = 10;
			this.btnSettingsCancel.Text = "Kapat";
			this.btnSettingsCancel.UseVisualStyleBackColor = false;
			this.btnSettingsCancel.Click += new System.EventHandler(this.btnSettingsCancel_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.ErrorImage = global::SmartControllerA.Properties.Resources.logo;
			this.pictureBox1.Image = global::SmartControllerA.Properties.Resources.logo;
			this.pictureBox1.InitialImage = global::SmartControllerA.Properties.Resources.logo;
			this.pictureBox1.Location = new System.Drawing.Point(108, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(177, 107);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 28;
			this.pictureBox1.TabStop = false;
			// 
			// Config
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(395, 402);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnSettingsCancel);
			this.Controls.Add(this.btnSettingsOk);
			this.Controls.Add(this.grpAyar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Config";
			this.Opacity = 0.99D;
			this.Text = "Ayarlar";
			this.Load += new System.EventHandler(this.Config_Load);
			this.grpAyar.ResumeLayout(false);
			this.grpAyar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// otHH/otMM feed otr_sure and shHH/shMM feed shut_sure; MaxLength caps typed input at two
		/// characters.
		/// </summary>
		private System.Windows.Forms.GroupBox grpAyar;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox otMM;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox otHH;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox shMM;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox shHH;
		private System.Windows.Forms.CheckBox chkShutdown;
        private Label label8;
        private Label label7;
        private CheckBox chkSound;
    }
}
