/*
 * Implements a full-screen, always-on-top lock window that is shown or hidden according to the
 * card state passed to lockDevice. lockDevice decides whether the screen stays visible and whether
 * the card's folder is shown, and it may ask for a card password through boxPwd.
 * Main_VisibleChanged turns each visibility change into a lock or unlock: showing the form hides
 * the taskbar, pins virtual desktops, writes restricting policy values to the registry and starts
 * the keyboard hook, and hiding it undoes all of these. The password keypad, Enter key and Tamam
 * button all feed sifreKontrol, which hides the form on a match and so triggers the unlock path.
 */
using RALVINIXGuardian;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindowsDesktop;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using System.Security.Principal;


namespace SmartControllerA
{
    public partial class Main : Form
    {
        /// <summary>
        /// Command values passed to ShowWindow by KillStartMenu and ShowStartMenu to hide or
        /// restore the taskbar window.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        /// <summary>
        /// Secondary form used for writing log entries from lockDevice and for the modal log list
        /// opened by logShow.
        /// </summary>
        private Prompt promptForm;
        private Font myFontCenturyGothic_10;
        private Font myFontCenturyGothic_16;
        private Font myFontCenturyGothic_8;

        private PropertyKey PKEY_EdgeGesture_DisableTouchWhenFullscreen;

        /// <summary>
        /// Expected password for the card currently on screen; set by lockDevice cases 2 and 4 when
        /// kPwd is non-empty and cleared by sifreKontrol after a match.
        /// </summary>
        private string cardPassword = "";

        [DllImport("user32.dll", EntryPoint = "LockWorkStation")]
        public static extern void LockWorkStation();

        [DllImport("User32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        [DllImport("user32", EntryPoint = "ExitWindowsEx")]
        public static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(int hwnd, int command);

        /// <summary>
        /// Keyboard hook whose start and stop are tied to the form's visibility in
        /// Main_VisibleChanged.
        /// </summary>
        LowLevelKeyboardListener _listener;

        /// <summary>
        /// Layout used by GetLastInputInfo; cbSize must be filled with the struct size before the
        /// call, as GetIdleTime does.
        /// </summary>
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        /*------------------------------------------------------------------------------------------*/


        public Main(System.Drawing.Text.PrivateFontCollection fonts)
        {
            // Designer controls must exist before the fonts below are assigned to them.
            InitializeComponent();

            // Uses the first family of the supplied collection, so the collection must hold at
            // least one font or this indexing throws.
            myFontCenturyGothic_10 = new Font(fonts.Families[0], 10);
            myFontCenturyGothic_16 = new Font(fonts.Families[0], 16);
            myFontCenturyGothic_8 = new Font(fonts.Families[0], 8);

            lblKimlik.Font = lblPs.Font = boxOk.Font = boxPwd.Font = btnKartOku.Font = myFontCenturyGothic_10;
            lblUid.Font = myFontCenturyGothic_16;
            lblMesaj.Font = myFontCenturyGothic_10;
            lblUyari.Font = myFontCenturyGothic_8;

            this.promptForm = new Prompt(fonts);

            _listener = new LowLevelKeyboardListener();

            PKEY_EdgeGesture_DisableTouchWhenFullscreen = new PropertyKey("32CE38B2-2C9A-41B1-9BC5-B3784394AA44", 2);
            // Reading this.Handle makes the window handle exist, so the property is applied to a
            // real window even before the form is first shown.
            WindowProperties.SetWindowProperty(this.Handle, PKEY_EdgeGesture_DisableTouchWhenFullscreen, "-1");
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                ret.ExStyle |= 0x8; // top-most window
                return ret;
            }
        }

        /// <summary>
        /// Centers the lock panel in the client area; with a 1920x1080 client and the 600x288
        /// panel, Left = (1920-600)/2 = 660 and Top = (1080-288)/2 = 396.
        /// </summary>
        private void Main_Load(object sender, EventArgs args)
        {
            boxOk.Left = (this.ClientSize.Width - boxOk.Width) / 2;
            boxOk.Top = (this.ClientSize.Height - boxOk.Height) / 2;
        }

        /// <summary>
        /// Redraws the image through a color matrix whose Matrix33 entry scales alpha, so an
        /// opacity of 0.5 halves every pixel's alpha; the returned Bitmap is new and belongs to the
        /// caller.
        /// </summary>
        public Image SetImageOpacity(Image image, float opacity)
        {
            //create a Bitmap the size of the image provided  
            Bitmap bmp = new Bitmap(image.Width, image.Height);

            //create a graphics object from the image  
            using (Graphics gfx = Graphics.FromImage(bmp))
            {

                //create a color matrix object  
                ColorMatrix matrix = new ColorMatrix();

                //set the opacity  
                matrix.Matrix33 = opacity;

                //create image attributes  
                ImageAttributes attributes = new ImageAttributes();

                //set the color(opacity) of the image  
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                //now draw the image  
                gfx.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                // The Graphics object is released by the using block, while the ImageAttributes
                // are released here.
                attributes.Dispose();
            }
            return bmp;
        }

        /// <summary>
        /// Returns minutes since the last user input by comparing the system tick count with the
        /// tick stored by GetLastInputInfo.
        /// </summary>
        public static double GetIdleTime()
        {
            LASTINPUTINFO info = default(LASTINPUTINFO);
            info.cbSize = (uint)Marshal.SizeOf(info);
            GetLastInputInfo(ref info);
            // The difference is cast to uint, so the elapsed time stays positive when the tick
            // counter has wrapped; for example TickCount 5000 and dwTime 2000 give 3000 ms, which
            // is 0.05 minutes.
            double dtick = (uint)(Environment.TickCount - (int)info.dwTime);
            return TimeSpan.FromMilliseconds(dtick).TotalMinutes;
        }

        public void disableTaskMgrAndUserSw(bool disable)
        {
            // Writes or removes policy values under both the machine hive and the user hive;
            // disable=true sets each value to 1, and disable=false deletes only the values that
            // exist, so repeated calls are harmless.
            Microsoft.Win32.RegistryKey objRegistryKey = null;
            try
            {
                // CreateSubKey opens the key, or creates it if it is absent, so the later GetValue
                // and SetValue calls always have a key to work on.
                objRegistryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\System");
                if (!disable)
                {
                    if (objRegistryKey.GetValue("DisableTaskMgr") != null)
                        objRegistryKey.DeleteValue("DisableTaskMgr");

                    if (objRegistryKey.GetValue("HideFastUserSwitching") != null)
                        objRegistryKey.DeleteValue("HideFastUserSwitching");

                    if (objRegistryKey.GetValue("DisableLockWorkstation") != null)
                        objRegistryKey.DeleteValue("DisableLockWorkstation");
                }
                else
                {
                    objRegistryKey.SetValue("DisableTaskMgr", 1);
                    objRegistryKey.SetValue("HideFastUserSwitching", 1);
                    objRegistryKey.SetValue("DisableLockWorkstation", 1);
                }
                // Each hive's key is closed once its updates are done; the finally block below
                // covers the case where an exception stops the work before a Close call.
                objRegistryKey.Close();

                objRegistryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\System");
                if (!disable)
                {
                    if (objRegistryKey.GetValue("DisableLockWorkstation") != null)
                        objRegistryKey.DeleteValue("DisableLockWorkstation");

                    if (objRegistryKey.GetValue("NoLogoff") != null)
                        objRegistryKey.DeleteValue("NoLogoff");

                    if (objRegistryKey.GetValue("DisableChangePassword") != null)
                        objRegistryKey.DeleteValue("DisableChangePassword");
                }
                else
                {
                    objRegistryKey.SetValue("DisableLockWorkstation", 1);
                    objRegistryKey.SetValue("NoLogoff", 1);
                    objRegistryKey.SetValue("DisableChangePassword", 1);
                }
                objRegistryKey.Close();
            }
            catch (Exception)
            {
           
            }
            finally
            {
                if (objRegistryKey != null)
                    objRegistryKey.Close();
            }

        }

        /// <summary>
        /// Every close request is cancelled, so the form cannot be shut down this way and can only
        /// be hidden.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
        }

        /// <summary>
        /// Called when the form becomes visible; it subscribes to the virtual-desktop events so the
        /// user cannot leave the lock screen's desktop, then hides the taskbar window.
        /// </summary>
        private void KillStartMenu()
        {
            VirtualDesktop.CurrentChanged += VirtualDesktop_CurrentChanged;
            VirtualDesktop.Created += VirtualDesktop_Created;

            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_HIDE);
        }

        /// <summary>
        /// Reverses KillStartMenu; the event handlers are removed so that desktop switching works
        /// normally again after unlock.
        /// </summary>
        private void ShowStartMenu()
        {
            VirtualDesktop.CurrentChanged -= VirtualDesktop_CurrentChanged;
            VirtualDesktop.Created -= VirtualDesktop_Created;

            int hwnd = FindWindow("Shell_TrayWnd", "");
            ShowWindow(hwnd, SW_SHOW);
        }

        /// <summary>
        /// Each newly created virtual desktop is removed at once while the screen is locked.
        /// </summary>
        private void VirtualDesktop_Created(object sender, VirtualDesktop e) { e.Remove(); }

        private void VirtualDesktop_CurrentChanged(object sender, VirtualDesktopChangedEventArgs e)
        {
            //If the current virtual desktop is not this app, return to the old desktop
            if (!VirtualDesktopHelper.IsCurrentVirtualDesktop(this.Handle))
            {
                // Switches back to the desktop that was active before the change, which keeps the
                // user on the lock window's desktop.
                e.OldDesktop.Switch();
            }
        }

        /// <summary>
        /// Returns true when the current time falls inside the card's kSaat1 to kSaat2 window; it
        /// also returns true when either key is missing, when either value is not exactly five
        /// characters long, or when parsing throws.
        /// </summary>
        public bool saatKontrol(CardOperator xCard)
        {
            bool response = true;
            try
            {
                if (xCard.paramList.ContainsKey("kSaat1") && xCard.paramList.ContainsKey("kSaat2"))
                {
                    if (xCard.paramList["kSaat1"].Length == 5 && xCard.paramList["kSaat2"].Length == 5)
                    {                        
                        // A value such as "08:30" becomes "0830" and then the number 830, so times
                        // are compared as HHmm integers.
                        String timeStart = xCard.paramList["kSaat1"].Trim().Replace(":", "").Substring(0, 4);
                        String timeEnd = xCard.paramList["kSaat2"].Trim().Replace(":", "").Substring(0, 4);

                        int startHHmm = Convert.ToInt32(timeStart);
                        int endHHmm = Convert.ToInt32(timeEnd);

                        // Both bounds are exclusive: with a 0830 to 1700 window, the times 0830
                        // and 1700 return false and 1200 returns true. For an overnight window of
                        // 2200 to 0600, the time 0100 passes because 100 < 600.
                        int nowHHmm = Convert.ToInt32(DateTime.Now.ToString("HHmm"));

                        // A start later than the end is a shift that runs past midnight.
                        if (startHHmm <= endHHmm ? (nowHHmm > startHHmm && nowHHmm < endHHmm) : (nowHHmm > startHHmm || nowHHmm < endHHmm))
                            response = true;
                        else
                            response = false;
                    }
                }
            } 
            catch (Exception)
            {
            }
            return response;

        }

        /// <summary>
        /// Sets the on-screen labels, then chooses by durum whether the lock screen stays visible
        /// (ekranAcik) and whether the card folder is shown (folderOpen). Any durum outside 0 to 4
        /// leaves both false, which hides the form and the folder.
        /// </summary>
        public void lockDevice(CardOperator xCard, int durum, bool calismaSaatiUygun, string message = "", bool logYazilacak = false)
        {

            lblMesaj.Text = message;
            lblUid.Text = xCard.UID.ToString();
            lblChip.Text = xCard.cardId;

            // The password box starts hidden on each call and is reopened only by the non-empty
            // kPwd branches below.
            boxPwd.Hide();

            bool ekranAcik = false;
            bool folderOpen = false;
            try
            {
                switch (durum)
                {
                    // GÖZÜKSÜN
                    case (0):
                        ekranAcik = true;
                        folderOpen = false;
                        break;

                    // GÖZÜKMESİN 
                    case (1):

                        // Logging happens only when the caller asks for it and the card's
                        // kAktivasyon value is positive and the card is connected; a missing
                        // kAktivasyon key throws, and the catch below then keeps the screen
                        // locked.
                        if (logYazilacak)                         
                        {
                            if(Convert.ToInt32(xCard.paramList["kAktivasyon"]) > 0 && xCard.isConnected)
                            {
                                lblChip.Text = xCard.cardId;
                                lblAd.Text = xCard.paramList.ContainsKey("kAdSoyad") ? xCard.paramList["kAdSoyad"] : "";
                                promptForm.writeLog(lblChip.Text, lblAd.Text, "Kullanıcı", "0", "Yetkisiz kart ile giriş denemesi...", DateTime.Now.ToString("dd/M/yyyy HH:mm"));                                
                            }
                        }

                        ekranAcik = true;
                        folderOpen = false;
                        break;

                    // DEPO
                    case (2):
                        // Outside the allowed hours the folder stays hidden and the screen stays
                        // locked, whatever password the card holds.
                        if (calismaSaatiUygun)
                        {
                            folderOpen = true;

                            // If kPwd is absent or empty, the card unlocks at once. If kPwd is
                            // non-empty, the screen stays up with the password box until
                            // sifreKontrol matches it.
                            if (xCard.paramList.ContainsKey("kPwd"))
                            {
                                lblUyari.Text = "Kartınıza ek güvenlik önlemi olarak şifre tanımlanmış...  ";
                                if (xCard.paramList["kPwd"] == "")
                                {
                                    this.usrPwd.Text = "";
                                    ekranAcik = false;
                                }
                                else
                                {
                                    // ŞİFRESİ İŞTE...
                                    ekranAcik = true;
                                    cardPassword = xCard.paramList["kPwd"];
                                    boxPwd.Show();
                                    usrPwd.Focus();
                                }

                            }
                            else
                                ekranAcik = false;
                        }
                        else
                        {
                            folderOpen = false;
                            ekranAcik = true;
                        }
                        break;

                    case (3):
                        // Logs the attempt under the card's chip id and name, then keeps the
                        // screen locked.
                        lblAd.Text = xCard.paramList.ContainsKey("kAdSoyad") ? xCard.paramList["kAdSoyad"] : "";
                        promptForm.writeLog(lblChip.Text, lblAd.Text, "Kullanıcı", "0", "Harici kart ile giriş denemesi...", DateTime.Now.ToString("dd/M/yyyy HH:mm"));
                        ekranAcik = true;
                        folderOpen = false;

                        break;


                    // Depo Şifre Değiştirme
                    case (4):
                        // Same password handling as case 2, but with no working-hours check.
                        folderOpen = true;

                        if (xCard.paramList.ContainsKey("kPwd"))
                        {
                            lblUyari.Text = "Kartınıza ek güvenlik önlemi olarak şifre tanımlanmış...  ";
                            if (xCard.paramList["kPwd"] == "")
                            {
                                this.usrPwd.Text = "";
                                ekranAcik = false;
                            }
                            else
                            {
                                // ŞİFRESİ İŞTE...
                                ekranAcik = true;
                                cardPassword = xCard.paramList["kPwd"];
                                boxPwd.Show();
                                usrPwd.Focus();
                            }

                        }
                        else
                            ekranAcik = false;

                        break;
                }
            }
            catch(Exception)
            {
                // Any failure while evaluating the card falls back to the locked state with the
                // folder hidden.
                ekranAcik = true;
                folderOpen = false;
            }

            // Folder visibility is applied before the form is shown or hidden, so it takes effect
            // in both outcomes.
            if (folderOpen)
                xCard.folderOperations("Show", xCard.paramList.ContainsKey("kAdSoyad") ? xCard.paramList["kAdSoyad"] : "");
            else
                xCard.folderOperations("Hide", xCard.paramList.ContainsKey("kAdSoyad") ? xCard.paramList["kAdSoyad"] : "");

            // Show and Hide raise Main_VisibleChanged, which applies or removes the whole set of
            // lockdown measures.
            if (ekranAcik)
                this.Show();
            else
                this.Hide();
        }

        /// <summary>
        /// Fires only when visibility actually changes, so the event subscriptions in KillStartMenu
        /// are added once per lock and removed once per unlock.
        /// </summary>
        private void Main_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Brings the lock window to the front before the taskbar is hidden and input is
                // hooked.
                SetForegroundWindow(this.Handle);
                KillStartMenu();
                disableTaskMgrAndUserSw(true);
                _listener.HookStart();
            }
            else
            {
                ShowStartMenu();
                disableTaskMgrAndUserSw(false);
                _listener.HookStop();
            }
        }

        /// <summary>
        /// Confines the cursor to the lock panel's bounds, or lifts the restriction when locked is
        /// false; the finally block always ends with a visible arrow cursor, even if setting the
        /// clip throws.
        /// </summary>
        private void lockMouse(bool locked = true)
        {
            try
            {
                this.Cursor = new Cursor(Cursor.Current.Handle);
                Cursor.Hide();
                if (locked)
                {
                    Cursor.Clip = this.boxOk.Bounds;
                }
                else
                {
                    Cursor.Clip = Rectangle.Empty;
                }
            }
            catch (Exception)
            {
                 
            }
            finally
            {
                Cursor.Current = Cursors.Arrow;
                this.Cursor = Cursors.Arrow;
                Cursor.Show();

            }
        }


        /// <summary>
        /// Locks the Windows session through the user32 call, which is separate from this form's
        /// own lock state.
        /// </summary>
        public void logOut()
        {
            LockWorkStation();
           
        }

        #region Ekran Etkileşimi
        /*------------------------------------------------------------------------------------------*/

        private void btnKartOku_Click(object sender, EventArgs e)
        {
            sifreKontrol();
        }

        /// <summary>
        /// Compares the typed text with the card password. On a match it clears both values, hides
        /// the box and hides the form, which starts the unlock path in Main_VisibleChanged; on a
        /// mismatch it shows a retry message and the screen stays locked.
        /// </summary>
        private void sifreKontrol()
        {
            try
            {
                this.lblUyari.Text = "Kartınıza ek güvenlik önlemi olarak şifre tanımlanmış...  ";
                if (usrPwd.Text == cardPassword)
                {
                    cardPassword = "";
                    usrPwd.Text = "";
                    boxPwd.Visible = false;
                    this.Hide();
                }
                else
                {
                    this.lblUyari.Text = "Şifreniz uyuşmuyor, tekrar deneyiniz...";
                }
            }
            catch
            {

            } 
        }

         
        private void btnYetkisiz_Click(object sender, EventArgs e)
        {
            this.logShow();
        }

        /// <summary>
        /// Sets the prompt form to log mode, loads the entries and shows it modally; the call
        /// blocks until the dialog closes, and an OK result hides the form afterward.
        /// </summary>
        public void logShow()
        {
            try
            {
                promptForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;                
                this.promptForm.setType("log");

                this.promptForm.readLogs();
                this.promptForm.StartPosition = FormStartPosition.CenterScreen;
                promptForm.ShowDialog();
                if (promptForm.DialogResult == DialogResult.OK)
                {
                    this.promptForm.Hide();
                }
            }
            catch
            {

            }
        }

        // Şifre tuş takımı butonları
        /*------------------------------------------------------------------------------------------*/
        private void bt0_Click(object sender, EventArgs e)
        {
            // The button caption is appended, so this same handler body works for the digit, ".",
            // "-" and "+" keys; the caret then moves to the end of the text.
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt1_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt2_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt3_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt4_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt5_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt6_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt7_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt8_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bt9_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void btt_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bta_Click(object sender, EventArgs e)
        {
            Button currButton = sender as Button;
            this.usrPwd.Text += currButton.Text;
            this.usrPwd.SelectionStart = this.usrPwd.TextLength;
        }

        private void bts_Click(object sender, EventArgs e)
        {
            // Removes the last character only when there is one, so pressing Sil on an empty box
            // does nothing.
            if (usrPwd.Text.Length > 0)
            {
                this.usrPwd.Text = this.usrPwd.Text.Remove(usrPwd.Text.Length - 1);
                this.usrPwd.SelectionStart = this.usrPwd.TextLength;
            }
        }

        /// <summary>
        /// Clears all of the typed password text.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.usrPwd.Text = "";
        }

       
        private void usrPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter in the box checks the password just as the
            // Tamam button does.
            if (e.KeyChar == (char)13)
            {
                this.sifreKontrol();
            }
        }
        /*------------------------------------------------------------------------------------------*/

        /*------------------------------------------------------------------------------------------*/
        #endregion

        /*------------------------------------------------------------------------------------------*/
    }


    /*------------------------------------------------------------------------------------------*/
}
