/*
 * Runs a tray-only Windows Forms program that locks or unlocks the machine based on the smart card
 * in the reader. Main runs everything inside a SingleAppMutexControl keyed by ctrlAGuid. runIt
 * loads an embedded font, builds the forms and stops early if the license check against the card's
 * UID fails; otherwise it wires card events, the tray menu and a 500 ms timer, starts
 * SmartControllerB and enters the message loop. The card handlers write the shared static
 * connectionStatus and lastCardDisconnectTime, and the timer reads them to enforce working hours
 * and the configured logout and shutdown delays after removal. Menu items for settings, license
 * and the list behind MenuYetkisizGirisler are gated on the card's kYonetici parameter being "1".
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Management;
using System.Security.Principal;
using NAudio.CoreAudioApi;
using RALVINIXGuardian;
using System.Drawing.Text;
using SmartControllerA;

namespace SmartControllerA
{
    /// <summary>
    /// Keeps all state in static fields because the handlers are lambdas wired once in runIt, and
    /// the timer and card events must see the same values.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Created only after the license check passes. It is started for status 2 and stopped on
        /// removal, on status 4 and on exit.
        /// </summary>
        static private ProxyController proxyController;
        /// <summary>
        /// Key passed to SingleAppMutexControl in Main.
        /// </summary>
        static string ctrlAGuid = "029d29c1-6759-4361-8579-7e0a9d17f3fb";
        /// <summary>
        /// Filled once by loadFonts, and passed to each form's constructor, so it must be loaded
        /// before any form is built.
        /// </summary>
        static PrivateFontCollection fonts;
        /// <summary>
        /// Registers the same font with GDI so it can render it as well as GDI+.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        /// <summary>
        /// Holds the result of c.checkUid, set in Co_Connected (cases 0 to 4 are handled) and reset
        /// to 0 on removal. Timer_Tick acts only on 2.
        /// </summary>
        static int connectionStatus = 0;
        /// <summary>
        /// Reset on each card insert and set once the delayed action fires, so the timer does not
        /// repeat it on every tick.
        /// </summary>
        public static bool logOutDone = false;
        public static bool shutDownDone = false;
        /// <summary>
        /// Formatted "yyyy/MM/dd HH:mm", so times have minute precision. "0" is the sentinel for no
        /// countdown.
        /// </summary>
        public static string lastCardDisconnectTime = "0", lastCardConnectTime;

        public static System.Windows.Forms.Timer timer;

        /// <summary>
        /// Endpoints are enumerated once during type initialization and reused by every muteSound
        /// call.
        /// </summary>
        public static MMDeviceEnumerator MMDE = new MMDeviceEnumerator();
        public static MMDeviceCollection DevCol = MMDE.EnumerateAudioEndPoints(DataFlow.All, DeviceState.Active);

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and message loop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // A TimeoutException from the mutex wrapper after 5000 ends the process in the
                // first catch below.
                using (new SingleAppMutexControl(ctrlAGuid, 5000))
                {
                    try
                    {
                        // Returns only after the message loop ends or when the license check
                        // fails.
                        runIt();
                    }
                    catch (Exception ex)
                    {
                        // The error is shown, then Main returns and the process ends.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            catch (TimeoutException)
            {
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception)
            {
                // Any other failure, including one raised while showing the message box above,
                // also kills the process at once.
                Process.GetCurrentProcess().Kill();
            }
        }
        static void runIt()
        {
            // Both calls must come before the first window is created.
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            fonts = new PrivateFontCollection();
            // Must run before the forms below, which receive the filled collection.
            loadFonts();

            Main mainForm = new Main(fonts);
            Prompt promptForm = new Prompt(fonts);
            // Yoklama and Config share the same Prompt instance as the menu handlers, so its state
            // is reset before every use.
            Yoklama yoklamaForm = new Yoklama(fonts,promptForm);
            Config configForm = new Config(fonts , promptForm);

            CardOperator co = new CardOperator(mainForm);
            // The check runs before any event, tray icon or timer is set up, so an unlicensed run
            // leaves after the dialog with nothing wired.
            if (!checkAktivasyon(promptForm, co))
            {
                return;
            }
            proxyController = new ProxyController();
            co.CardInserted += (sender, e) => Co_Connected(sender, e, co, mainForm, promptForm, configForm);
            // Card removal and loss of the reader both go through Co_Disconnected.
            co.CardRemoved += (sender, e) => Co_Disconnected(sender, e, co, mainForm, yoklamaForm, promptForm,configForm);
            co.TerminalLost += (sender, e) => Co_Disconnected(sender, e, co, mainForm, yoklamaForm, promptForm, configForm);

            // Locks with status 0 before any card event arrives, so the machine starts locked.
            mainForm.lockDevice(co, 0, true, "Lütfen kartınızı takınız, takılı ise bekleyiniz...", false);

            // The container owns the tray icon so it is disposed with it.
            IContainer c = new System.ComponentModel.Container();
            NotifyIcon notifyIcon1 = new System.Windows.Forms.NotifyIcon(c);
            ContextMenu contextMenu1 = new System.Windows.Forms.ContextMenu();
            MenuItem menuCikis = new System.Windows.Forms.MenuItem();
            MenuItem menuHakkinda = new System.Windows.Forms.MenuItem();
            MenuItem menuAyarlar = new System.Windows.Forms.MenuItem();
            MenuItem menuYetkisizGirisler = new System.Windows.Forms.MenuItem();
            MenuItem menuLisans = new System.Windows.Forms.MenuItem();
            MenuItem menuYoklama = new System.Windows.Forms.MenuItem();

            // Each item is added in its own call. The Index assignments below set the final order.
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuCikis });
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuHakkinda });
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuAyarlar });
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuYetkisizGirisler });
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuLisans });
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuYoklama });

            // Items are added from Çıkış to Yoklama, and Index then reverses them. Attendance comes
            // first and Exit last.
            menuYoklama.Index = 0;
            menuYoklama.Text = "Y&oklama Bilgileri";
            menuYoklama.Click += (sender, e) => MenuYoklama_Click(sender, e, yoklamaForm, co);

            menuLisans.Index = 1;
            menuLisans.Text = "L&isans Bilgileri";
            menuLisans.Click += (sender, e) => MenuLisans_Click(sender, e, promptForm, co);

            menuYetkisizGirisler.Index = 2;
            menuYetkisizGirisler.Text = "Y&etkisiz Girişler";
            menuYetkisizGirisler.Click += (sender, e) => MenuYetkisizGirisler_Click(sender, e, promptForm, co, mainForm);

            menuAyarlar.Index = 3;
            menuAyarlar.Text = "A&yarlar";
            menuAyarlar.Click += (sender, e) => MenuAyarlar_Click(sender, e, promptForm, co, configForm);

            menuHakkinda.Index = 4;
            menuHakkinda.Text = "H&akkında";
            menuHakkinda.Click += (sender, e) => MenuHakkinda_Click(sender, e, promptForm);

            menuCikis.Index = 5;
            menuCikis.Text = "Ç&ıkış";
            menuCikis.Click += (sender, e) => MenuCikis_Click(sender, e, notifyIcon1, co, promptForm);

            notifyIcon1.Icon = Properties.Resources.appicon;
            notifyIcon1.ContextMenu = contextMenu1;
            notifyIcon1.Text = "RALVINIX Guardian v1.0";
            notifyIcon1.Visible = true;
            // Only left clicks are handled here. Right clicks open the ContextMenu assigned above.
            notifyIcon1.MouseClick += (sender, e) => NotifyIcon1_MouseClick(sender, e, yoklamaForm, co);

            // A Windows Forms timer raises Tick on the UI thread, every 500 ms here.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 500; 
            timer.Tick += (sender, e) => Timer_Tick(sender, e, co, mainForm,configForm);
            timer.Start();
            // Started after the timer. A missing or failing executable is silently ignored.
            createB();

            // Runs with no main form, so the loop does not end when a form closes. The exit paths
            // in this class kill the process instead.
            Application.Run();
        }
        /// <summary>
        /// Uses the non-short-circuit | so readLicanse always runs, even when forceOpen is true.
        /// Whenever the dialog is shown it returns false, including the forced case used by
        /// MenuLisans_Click, which ignores the result.
        /// </summary>
        static bool checkAktivasyon(Prompt promptForm, CardOperator co, bool forceOpen = false)
        {
            if (!promptForm.readLicanse(co.UID.ToString()) | forceOpen)
            {
                promptForm.setLisans(co.UID.ToString());
                promptForm.StartPosition = FormStartPosition.CenterScreen;
                promptForm.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each tick first checks the removal countdowns, then rechecks working hours for an
        /// authorized card. Any exception, such as a FormatException from a malformed "h:m"
        /// setting, is swallowed and skips the rest of that tick.
        /// </summary>
        static void Timer_Tick(object sender, EventArgs e, CardOperator c, Main mform , Config config)
        {
            try
            {
                // "0" is the start value, set again on card insert, and means no removal countdown
                // is running. Any other value must be the time written by Co_Disconnected.
                if (lastCardDisconnectTime != "0")
                {
                    // Shutdown is checked before logout. Because a shutdown kills this process,
                    // the logout branch never runs in the same tick.
                    if (config.SystemSettings["blg_kapat"] == "1" && !shutDownDone)
                    {
                        // The setting is "hours:minutes" and both parts are parsed as doubles. For
                        // example, a removal at 14:10 with "1:30" fires on the first tick at or
                        // after 15:40.
                        string[] shutSure = config.SystemSettings["shut_sure"].Split(':');
                        double saat = Convert.ToDouble(shutSure[0]), dakika = Convert.ToDouble(shutSure[1]);
                        // Parses, using the current culture, the string Co_Disconnected wrote in
                        // the "yyyy/MM/dd HH:mm" format.
                        DateTime plus = Convert.ToDateTime(lastCardDisconnectTime);
                        plus = plus.AddHours(saat).AddMinutes(dakika);

                        if (DateTime.Compare(DateTime.Now, plus) >= 0)
                        {
                            // The order is: end SmartControllerB, mark done, start a forced
                            // shutdown with no delay, then kill this process.
                            Process[] procs = Process.GetProcessesByName("SmartControllerB");
                            foreach (Process proc in procs)
                            {
                                proc.Kill();
                            }
                            shutDownDone = true;
                            Process.Start("shutdown.exe", "-s -f -t 00");
                            Process.GetCurrentProcess().Kill();
                        }
                    }

                    if (config.SystemSettings["otr_kapat"] == "1" && !logOutDone)
                    {
                        string[] otrSure = config.SystemSettings["otr_sure"].Split(':');
                        double saat = Convert.ToDouble(otrSure[0]), dakika = Convert.ToDouble(otrSure[1]);
                        DateTime plus = Convert.ToDateTime(lastCardDisconnectTime);
                        plus = plus.AddHours(saat).AddMinutes(dakika);

                        if (DateTime.Compare(DateTime.Now, plus) >= 0)
                        {
                            // logOutDone is set before logOut runs, so a throwing logOut is not
                            // retried on later ticks.
                            mform.Hide();
                            logOutDone = true;
                            mform.logOut();
                            mform.Show();
                        }
                    }
                }
                // Only status 2 is rechecked, so a card accepted at insert locks the device once
                // saatKontrol reports it is outside the kSaat1 to kSaat2 window.
                switch (connectionStatus)
                {
                    case 2:
                        if (!mform.saatKontrol(c))
                        {
                            mform.lockDevice(c, connectionStatus, false, "Çalışma saatleriniz " + c.paramList["kSaat1"] + " ile " + c.paramList["kSaat2"] + " arasıdır...", false);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ) { }
        }

        /// <summary>
        /// Starts SmartControllerB.exe from the application's base directory. Any failure to start
        /// it is ignored.
        /// </summary>
        static void createB()
        {
            try
            {
                Process appStart = new Process();
                appStart.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\SmartControllerB.exe";
                appStart.Start();
            }
            catch
            {
            }
        }

        static void loadFonts()
        {
            // Raw bytes of the embedded font resource, copied into unmanaged memory below.
            byte[] fontArray = Properties.Resources.SmartControllerA_CenturyGothic ;
            IntPtr ptrData = Marshal.AllocCoTaskMem(fontArray.Length);
            // Both the GDI+ collection and GDI register fonts from this one buffer. cFonts
            // receives the number of fonts GDI added. The buffer is not freed: the collection
            // reads the font from it for as long as the program runs.
            Marshal.Copy(fontArray, 0, ptrData, fontArray.Length);
            uint cFonts = 0;
            fonts.AddMemoryFont(ptrData, fontArray.Length);
            AddFontMemResourceEx(ptrData, (uint)fontArray.Length, IntPtr.Zero, ref cFonts);
        }
        /// <summary>
        /// Left click opens the Yoklama panel in mode 0, the same as the menu item.
        /// </summary>
        static void NotifyIcon1_MouseClick(object sender, MouseEventArgs e, Yoklama y, CardOperator c)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                    y.ShowPanel(c, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        static void MenuYoklama_Click(object sender, EventArgs e,Yoklama y, CardOperator c)
        {
            try
            {
                y.ShowPanel(c, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cards with kYonetici "1" get the license dialog forced open. Other cards get a refusal.
        /// If the key is missing the lookup can throw, and the empty catch then shows nothing.
        /// </summary>
        static void MenuLisans_Click(object sender, EventArgs e, Prompt p , CardOperator co)
        {
            try
            {
                if (co.paramList["kYonetici"] == "1")
                {
                    checkAktivasyon(p, co, true);
                }
                else
                {
                    
                    // Hidden first because ShowDialog throws on a form that is already visible.
                    // Type, border, message and buttons are then reset, since other handlers reuse
                    // this Prompt.
                    p.Hide();
                    p.setType("about");
                    p.FormBorderStyle = FormBorderStyle.None;
                    p.setMesaj("\r\n\nLisans bilgisini görüntülemek için yetkili değilsiniz...", false);
                    // Only the third button gets text for the "about" type.
                    p.setBtnText("", "", "Tamam");
                    p.StartPosition = FormStartPosition.CenterScreen;
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        p.Hide();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same admin gate as MenuLisans_Click, opening mainForm.logShow for cards with kYonetici
        /// "1".
        /// </summary>
        static void MenuYetkisizGirisler_Click(object sender, EventArgs e, Prompt p, CardOperator co , Main mainForm)
        {
            try
            {
                if (co.paramList["kYonetici"] == "1")
                {
                    mainForm.logShow();
                }
                else
                {

                    p.Hide();
                    p.setType("about");
                    p.FormBorderStyle = FormBorderStyle.None;
                    p.setMesaj("\r\n\nBu listeyi görüntülemek için yetkili değilsiniz...", false);
                    p.setBtnText("", "", "Tamam");
                    p.StartPosition = FormStartPosition.CenterScreen;
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        p.Hide();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same admin gate, opening the settings with the shared Prompt.
        /// </summary>
        static void MenuAyarlar_Click(object sender, EventArgs e, Prompt p, CardOperator co , Config configForm)
        {
            try
            {
                if (co.paramList["kYonetici"] == "1")
                {
                    configForm.ShowSettings(p);
                }
                else
                {

                    p.Hide();
                    p.setType("about");
                    p.FormBorderStyle = FormBorderStyle.None;
                    p.setMesaj("\r\n\nAyarları görüntülemek / değiştirmek için yetkili değilsiniz...", false);
                    p.setBtnText("", "", "Tamam");
                    p.StartPosition = FormStartPosition.CenterScreen;
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        p.Hide();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a fixed about message in the shared Prompt.
        /// </summary>
        static void MenuHakkinda_Click(object sender, EventArgs e, Prompt p)
        {
            try
            {
                p.Hide();
                p.setType("about");
                p.FormBorderStyle = FormBorderStyle.None;
                p.setMesaj("RALVINIX Teknoloji\r\nGuardian  v1.0\r\n\nThe Guard Of Technology\n\n", false);
                p.setBtnText("", "", "Tamam");
                p.StartPosition = FormStartPosition.CenterScreen;
                if (p.ShowDialog() == DialogResult.OK)
                {
                    p.Hide();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the other gated items, this checks ContainsKey first, so a card without kYonetici
        /// gets no dialog at all. Admin confirmation runs folderOperations("Hide"), removes the
        /// tray icon, stops the proxy and ends SmartControllerB before killing this process.
        /// </summary>
        static void MenuCikis_Click(object sender, EventArgs e, NotifyIcon n, CardOperator co, Prompt p)
        {
            try
            {
                p.Hide();
                if (co.paramList.ContainsKey("kYonetici"))
                {
                    if (co.paramList["kYonetici"] == "1")
                    {
                        p.setType("dialog");
                        p.FormBorderStyle = FormBorderStyle.None;
                        p.setMesaj("Çıkmak ve kart korumasını devre dışı bırakmak istediğinize emin misiniz?", true);
                        p.setBtnText("Evet", "Hayır", "");
                        p.StartPosition = FormStartPosition.CenterScreen;
                        if (p.ShowDialog() == DialogResult.Yes)
                        {
                            // Falls back to an empty name when the card has no kAdSoyad.
                            co.folderOperations("Hide", co.paramList.ContainsKey("kAdSoyad") ? co.paramList["kAdSoyad"] : "");
                            
                            // Hidden and disposed before the process is killed, so the icon does
                            // not stay in the notification area.
                            n.Visible = false;
                            n.Icon = null;
                            n.Dispose();

                            try
                            {
                                proxyController.Stop();
                                Process[] procs = Process.GetProcessesByName("SmartControllerB");
                                foreach (Process proc in procs)
                                {
                                    proc.Kill();
                                }
                                Process.GetCurrentProcess().Kill();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            p.Hide();
                        }
                    }
                    else
                    {
                        p.Hide();
                        p.setType("about");
                        p.FormBorderStyle = FormBorderStyle.None;
                        p.setMesaj("\r\n\nServisi durdurmak için yetkili değilsiniz...", false);
                        p.setBtnText("", "", "Tamam");
                        p.StartPosition = FormStartPosition.CenterScreen;
                        if (p.ShowDialog() == DialogResult.OK)
                        {
                            p.Hide();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        static void NotifyIcon1_DoubleClick1(object sender, EventArgs e)
        {
            MessageBox.Show("Burada");
        }

        /// <summary>
        /// Ends every process named Taskmgr and waits for each to exit. Access errors and
        /// already-exited processes are ignored per process, so one failure does not stop the rest.
        /// </summary>
        static void killTaskMgr()
        {
            Process[] processes = Process.GetProcessesByName("Taskmgr");
            foreach (Process process in processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }

        }

        /// <summary>
        /// The default false unmutes. Each endpoint is set in its own try, so one failing device
        /// does not stop the others.
        /// </summary>
        static void muteSound(bool mute = false)
        {
            try
            {
                foreach (MMDevice device in DevCol)
                {
                    try
                    {
                        device.AudioEndpointVolume.Mute = mute;
                    }
                    catch (AccessViolationException) { }
                    catch (Exception) { }
                }
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Reloads the config so the countdown uses current settings, then clears status, starts
        /// the countdown, shows the Yoklama panel in mode 2, stops the proxy, optionally mutes and
        /// locks. Errors are shown but the process keeps running.
        /// </summary>
        static void Co_Disconnected(object sndr, EventArgs evt, CardOperator c, Main mform, Yoklama y, Prompt p , Config config)
        {
            try
            {
                config.readData();
                connectionStatus = 0;
                // Seconds are dropped. A removal at 14:10:50 with a "0:5" delay fires at 14:15:00,
                // 4 minutes 10 seconds later.
                lastCardDisconnectTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                y.ShowPanel(c, 2);
                p.Hide();
                proxyController.Stop();
                try
                {
                    // tus_takimi "1" enables muting on removal and unmuting on an accepted insert.
                    if (config.SystemSettings["tus_takimi"] == "1")
                        muteSound(true);
                }
                catch { }
                mform.lockDevice(c, connectionStatus, true, "Kart/Cihaz bağlantısı yok!\r\nKartınızı yerleştiriniz...", false);
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Clears both "done" flags and the countdown, reads the card and sets connectionStatus
        /// from checkUid against the activation code. The switch then decides the lock state and
        /// proxy.
        /// </summary>
        static void Co_Connected(object sndr, EventArgs evt, CardOperator c, Main mform , Prompt p , Config config)
        {
            try
            {
                config.readData();
                logOutDone = shutDownDone = false;
                c.readUSerData_MF4_Education();
                connectionStatus = c.checkUid(p.aktivasyon_kodu);
                lastCardConnectTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                lastCardDisconnectTime = "0";
                switch (connectionStatus)
                {
                    case 0:
                        mform.lockDevice(c, connectionStatus, true, "Kart/Cihaz bağlantısı yok!\r\nKart boş, arızalı ya da herhangi bir nedenle silinmiş olabilir!", false);
                        break;
                    case 1:
                        mform.lockDevice(c, connectionStatus, true, "Yetkisiz kart!\r\nKartınız bu bilgisayar için yetkilendirilmemiş...", true);
                        break;
                    case 2:
                        {
                            proxyController.StartProxy(c.paramList);
                            try
                            {
                                if (config.SystemSettings["tus_takimi"] == "1")
                                    muteSound(false);
                            }
                            catch { }

                            // The lock flag comes from saatKontrol, so a valid card inserted
                            // outside working hours stays locked.
                            mform.lockDevice(c, connectionStatus, mform.saatKontrol(c), "Lütfen bekleyiniz...", false);
                            break;
                        }
                    case 3:
                        mform.lockDevice(c, connectionStatus, true, "Kart farklı kullanıcıya ait!\r\nFarklı aktivasyon kodu ile yazılmış kartlar kullanılamaz!", true);
                        break;
                    case 4:
                        // Status 4 stops the proxy instead of starting it, but unmutes like status
                        // 2.
                        proxyController.Stop();
                        try
                        {
                            if (config.SystemSettings["tus_takimi"] == "1")
                                muteSound(false);
                        }
                        catch { }
                        mform.lockDevice(c, connectionStatus, true, "Lütfen bekleyiniz...", false);
                        break;

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Hataaam=>" + ex.ToString());
                // Any error during insert handling ends the process after showing the details,
                // unlike removal, which only shows them.
                Process.GetCurrentProcess().Kill();
            }
        }

    }



    
}
