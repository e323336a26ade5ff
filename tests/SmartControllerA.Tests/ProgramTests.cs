/*
 * Tests Program's private handlers against the shared fixture. Handlers are called with
 * Ortam.Cagir, or reached through menu clicks and card events, and run on the UI thread. The tests
 * cover the lock screen, the outcome of each kind of inserted card, password entry, card removal,
 * reader loss, the timer for logoff, shutdown and working hours, menus for admin and plain cards,
 * and the keyboard hook. Results are read from form visibility, private labels, the log file next
 * to the binary, the registry and Program's public statics. Tests that insert a card remove it in
 * finally, so that the next test sees no card.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NAudio.CoreAudioApi;
using RALVINIXGuardian;
using SmartControllerA;
using Xunit;

namespace SmartControllerA.Tests
{
    [Collection("Program")]
    public class ProgramTests
    {
        private readonly Ortam o;

        public ProgramTests(Ortam ortam)
        {
            o = ortam;
        }

        /// <summary>
        /// The same log path that Ortam deletes when it starts.
        /// </summary>
        private static string logDosyasi
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartControllerA.log"); }
        }

        [Fact]
        public void IkinciBaslatmaBeklemedenBiter()
        {
            // A fresh GUID makes sure no other holder of this name exists apart from the outer
            // instance.
            string guid = Guid.NewGuid().ToString();
            using (new SingleAppMutexControl(guid, 100))
            {
                Exception hata = null;
                // The second instance is created on another thread while the first is still held,
                // and it is expected to fail with a TimeoutException after its wait of 100.
                Thread ikinci = new Thread(() => hata = Record.Exception(() => new SingleAppMutexControl(guid, 100).Dispose()));
                ikinci.Start();
                ikinci.Join();
                Assert.IsType<TimeoutException>(hata);
            }
        }

        [Fact]
        public void LisansYoksaKimlikGosterilirVeProgramBiter()
        {
            bool devam = true;
            // Cancel answers the licence prompt; checkAktivasyon is expected to return false after
            // showing a message with the computer's identity.
            string mesaj = o.Diyalog(o.prompt, DialogResult.Cancel, () => o.Mesaj(o.prompt),
                () => devam = (bool)Ortam.Cagir("checkAktivasyon", o.prompt, o.co, false));

            Assert.False(devam);
            Assert.Contains("Bilgisayar Kimliği: " + o.co.UID, mesaj);
        }

        [Fact]
        public void KilitEkraniPolitikalariVeKlavyeKancasiniKurar()
        {
            // Locks again explicitly, because an earlier test may have left the screen unlocked.
            o.UI(() => o.main.lockDevice(o.co, 0, true, "Lütfen kartınızı takınız, takılı ise bekleyiniz...", false));
            LowLevelKeyboardListener dinleyici = Ortam.Kontrol<LowLevelKeyboardListener>(o.main, "_listener");

            Assert.True(o.UI(() => o.main.Visible));
            Assert.Equal("Lütfen kartınızı takınız, takılı ise bekleyiniz...", o.UI(() => Ortam.Kontrol<Label>(o.main, "lblMesaj").Text));
            Assert.Equal(o.co.UID.ToString(), o.UI(() => Ortam.Kontrol<Label>(o.main, "lblUid").Text));
            // Lock-screen policies are read straight from the registry: NoLogoff under HKCU and
            // DisableTaskMgr under HKLM, both expected to be 1.
            Assert.Equal(1, Ortam.Deger(Registry.CurrentUser, Ortam.Politika, "NoLogoff"));
            Assert.Equal(1, Ortam.Deger(Registry.LocalMachine, Ortam.Politika, "DisableTaskMgr"));
            // A nonzero _hookID shows that lockDevice installed the listener's keyboard hook.
            Assert.NotEqual(IntPtr.Zero, Ortam.Kontrol<IntPtr>(dinleyici, "_hookID"));
        }

        [Theory]
        [InlineData("", true, null)]
        [InlineData("kAdSoyad=Ali Veli;kAktivasyon=4321;kBilgisayar=111", true, "Ali Veli\tKullanıcı\t0\tYetkisiz kart ile giriş denemesi...")]
        [InlineData("kAdSoyad=Can Demir;kAktivasyon=9999;kBilgisayar={uid}", true, "Can Demir\tKullanıcı\t0\tHarici kart ile giriş denemesi...")]
        [InlineData("kAdSoyad=Ali Veli;kAktivasyon=4321;kBilgisayar=111,{uid};kProxy=localhost:3128", false, null)]
        [InlineData("kAdSoyad=Ali Veli;kAktivasyon=4321;kBilgisayar={uid};kSaat1=00:00;kSaat2=00:01", true, null)]
        [InlineData("kAdSoyad=Ali Veli;kAktivasyon=4321;kBilgisayar={uid};kYonetici=1", false, null)]
        public void TakilanKartDurumunaGoreEkranKilitliKalirYaAcilir(string alanlar, bool kilitli, string log)
        {
            File.Delete(logDosyasi);
            // {uid} is replaced by this computer's UID so that the row matches the machine running
            // the test.
            o.Tak(Ortam.Imaj(alanlar.Replace("{uid}", o.co.UID.ToString())));
            try
            {
                Assert.Equal(kilitli, o.UI(() => o.main.Visible));
                Assert.Equal(log != null, File.Exists(logDosyasi) && File.ReadAllText(logDosyasi).Contains("DEADBEEF\t" + log));
                bool proxy = alanlar.Contains("kProxy");
                // ProxyEnable must be 1 only for the kProxy row and 0 for every other row.
                Assert.Equal(proxy ? 1 : 0, Ortam.Deger(Registry.CurrentUser, Ortam.Internet, "ProxyEnable"));
                if (proxy)
                {
                    Assert.Equal("localhost:3128", Ortam.Deger(Registry.CurrentUser, Ortam.Internet, "ProxyServer"));
                    Assert.True(Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Depo", "Ali Veli")));
                }
            }
            finally
            {
                o.Cikar();
            }
        }

        [Fact]
        public void KartSifresiDogruysaKilitKalkarYanlissaKalir()
        {
            // The card requires the password "12", so the password box is expected to be shown
            // over the lock screen.
            o.Tak(Ortam.Imaj(o.Kart("kPwd=12")));
            try
            {
                Assert.True(o.UI(() => o.main.Visible && Ortam.Kontrol<GroupBox>(o.main, "boxPwd").Visible));
                TextBox sifre = Ortam.Kontrol<TextBox>(o.main, "usrPwd");

                o.UI(() =>
                {
                    // Pressing 9 and then submitting gives a wrong password, which leaves a
                    // warning and keeps the screen locked.
                    Ortam.Kontrol<Button>(o.main, "bt9").PerformClick();
                    Ortam.Kontrol<Button>(o.main, "btnKartOku").PerformClick();
                });
                Assert.Equal("Şifreniz uyuşmuyor, tekrar deneyiniz...", o.UI(() => Ortam.Kontrol<Label>(o.main, "lblUyari").Text));
                Assert.True(o.UI(() => o.main.Visible));

                o.UI(() =>
                {
                    // After clear, 1, 2, 3 and then bts, the box is expected to read "12", so bts
                    // removes the last digit.
                    Ortam.Kontrol<Button>(o.main, "btnClear").PerformClick();
                    foreach (string tus in new[] { "bt1", "bt2", "bt3", "bts" })
                        Ortam.Kontrol<Button>(o.main, tus).PerformClick();
                });
                Assert.Equal("12", o.UI(() => sifre.Text));
                // Enter is sent to the private key handler, as if typed in the box. The screen
                // should unlock and NoLogoff should be removed.
                o.UI(() => o.main.GetType().GetMethod("usrPwd_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(o.main, new object[] { sifre, new KeyPressEventArgs('\r') }));

                Assert.False(o.UI(() => o.main.Visible));
                Assert.Null(Ortam.Deger(Registry.CurrentUser, Ortam.Politika, "NoLogoff"));
            }
            finally
            {
                o.Cikar();
            }
        }

        [Fact]
        public void KartCikincaPanelKapanirProxyVeSesKapanirEkranKilitlenir()
        {
            // Known settings are written first, so that the removal path runs against fixed
            // values.
            o.prompt.writeSystemSettings("0", "0", "1", "0", "0", "00:00", "00:00", "");
            o.Tak(Ortam.Imaj(o.Kart("kProxy=localhost:3128")));
            // Opens the attendance panel while the card is in, so that removal can be seen closing
            // it.
            o.UI(() => Ortam.Cagir("MenuYoklama_Click", null, EventArgs.Empty, o.yoklama, o.co));
            Assert.True(o.UI(() => o.yoklama.Visible));

            o.Cikar();

            Assert.False(o.UI(() => o.yoklama.Visible));
            Assert.True(o.UI(() => o.main.Visible));
            Assert.StartsWith("Kart/Cihaz bağlantısı yok!", o.UI(() => Ortam.Kontrol<Label>(o.main, "lblMesaj").Text));
            Assert.Equal(0, Ortam.Deger(Registry.CurrentUser, Ortam.Internet, "ProxyEnable"));
            // Every audio device in Program's DevCol static is expected to be muted after removal.
            Assert.True(((MMDeviceCollection)Ortam.Alan("DevCol")).All(d => d.AudioEndpointVolume.Mute));
            // "0" is the value that stands for no removal yet; removal must replace it with a
            // time.
            Assert.NotEqual("0", Program.lastCardDisconnectTime);
        }

        [Fact]
        public void OkuyucuGidinceKartCikmisGibiKilitlenir()
        {
            o.Tak(Ortam.Imaj(o.Kart("")));
            Assert.False(o.UI(() => o.main.Visible));
            int once = o.cikarildi;

            // Deleting the whole folder raises TerminalLost. The test waits on the counter
            // directly, because Cikar's File.Delete would throw once the directory is gone.
            Directory.Delete(o.okuyucu, true);
            Ortam.Bekle(() => o.cikarildi > once);
            // Recreates the folder so later tests have a reader again.
            Directory.CreateDirectory(o.okuyucu);

            Assert.True(o.UI(() => o.main.Visible));
            Assert.False(o.co.isConnected);
        }

        [Fact]
        public void SayacSureDolunOturumuKapatirCalismaSaatiBitinceKilitler()
        {
            o.Tak(Ortam.Imaj(o.Kart("kSaat1=00:00;kSaat2=23:59")));
            try
            {
                // otr_kapat and blg_kapat are on with limits of 01:00. A removal 2 minutes ago is
                // within the hour, so neither action is expected.
                o.prompt.writeSystemSettings("1", "1", "0", "0", "0", "01:00", "01:00", "");
                o.UI(() => o.config.readData());
                Program.lastCardDisconnectTime = DateTime.Now.AddMinutes(-2).ToString("yyyy/MM/dd HH:mm");
                Program.logOutDone = Program.shutDownDone = false;
                o.UI(() => Ortam.Cagir("Timer_Tick", null, EventArgs.Empty, o.co, o.main, o.config));
                Assert.False(Program.logOutDone);
                Assert.False(Program.shutDownDone);

                // Only logoff is on now, with a limit of 00:01. The removal 2 minutes ago is past
                // that minute, so logOutDone is expected to become true.
                o.prompt.writeSystemSettings("1", "0", "0", "0", "0", "00:01", "00:00", "");
                o.UI(() => o.config.readData());
                o.UI(() => Ortam.Cagir("Timer_Tick", null, EventArgs.Empty, o.co, o.main, o.config));
                Assert.True(Program.logOutDone);

                // With no removal recorded, this tick checks only the working hours.
                Program.lastCardDisconnectTime = "0";
                o.UI(() => o.main.Hide());
                // Changing paramList directly moves the card's end time to 00:01. The hidden main
                // form is then expected to show again with the hours message.
                o.co.paramList["kSaat2"] = "00:01";
                o.UI(() => Ortam.Cagir("Timer_Tick", null, EventArgs.Empty, o.co, o.main, o.config));
                Assert.True(o.UI(() => o.main.Visible));
                Assert.Equal("Çalışma saatleriniz 00:00 ile 00:01 arasıdır...", o.UI(() => Ortam.Kontrol<Label>(o.main, "lblMesaj").Text));
            }
            finally
            {
                o.Cikar();
            }
        }

        [Fact]
        public void BaslangictaKartCikarilmadanSayacIslemez()
        {
            // Both actions are on with 00:00 limits, which would fire at once if any removal time
            // counted.
            o.prompt.writeSystemSettings("1", "1", "0", "0", "0", "00:00", "00:00", "");
            o.UI(() => o.config.readData());
            // A start: the statics as a new process has them, then Program's type initializer.
            Program.lastCardDisconnectTime = null;
            // Setting the static to null and then running Program's type initializer gives the
            // values a fresh start has; the tick must then do nothing.
            typeof(Program).TypeInitializer.Invoke(null, null);

            o.UI(() => Ortam.Cagir("Timer_Tick", null, EventArgs.Empty, o.co, o.main, o.config));

            Assert.False(Program.logOutDone);
            Assert.False(Program.shutDownDone);
        }

        [Fact]
        public void YoklamaPaneliSonKartinBilgileriniGosterir()
        {
            o.Tak(Ortam.Imaj(o.Kart("")));
            o.Cikar();

            // A left click on the tray icon is expected to fill the attendance panel with the last
            // card's name, serial and times.
            o.UI(() => Ortam.Cagir("NotifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), o.yoklama, o.co));
            string[] alanlar = o.UI(() => new[] { "lblAdSoyad", "lblKart", "lblGiris", "lblCikis" }.Select(a => Ortam.Kontrol<Label>(o.yoklama, a).Text).ToArray());
            // Hidden again, so that later tests find the panel closed.
            o.UI(() => o.yoklama.Hide());

            Assert.Equal(new[] { "Ayşe Yılmaz", "DEADBEEF", Program.lastCardConnectTime, Program.lastCardDisconnectTime }, alanlar);
            Assert.NotEqual("0", alanlar[3]);
        }

        [Fact]
        public void YoneticiYetkisizGirisleriGorurKullaniciyaMenulerReddedilir()
        {
            // A log entry written in advance; the admin list is expected to show it as its last
            // row, with the name in column 1.
            o.prompt.writeLog("CAFE0001", "Can Demir", "Kullanıcı", "0", "Harici kart ile giriş denemesi...", "1/1/2026 10:00");
            o.Tak(Ortam.Imaj(o.Kart("kYonetici=1")));
            // The list opens in main's own Prompt instance, not in o.prompt, so Diyalog watches
            // that form.
            Prompt mainPrompt = Ortam.Kontrol<Prompt>(o.main, "promptForm");
            string satirlar = o.Diyalog(mainPrompt, DialogResult.OK, () => Ortam.Kontrol<ListView>(mainPrompt, "lstLog").Items.Cast<ListViewItem>().Last().SubItems[1].Text,
                () => Ortam.Cagir("MenuYetkisizGirisler_Click", null, EventArgs.Empty, o.prompt, o.co, o.main));
            o.Cikar();
            Assert.Equal("Can Demir", satirlar);

            // kYonetici=0 makes a plain user, and each menu below is expected to refuse with its
            // own message.
            o.Tak(Ortam.Imaj(o.Kart("kYonetici=0")));
            try
            {
                Func<string> mesaj = () => o.Mesaj(o.prompt);
                Assert.Contains("Lisans bilgisini görüntülemek için yetkili değilsiniz", o.Diyalog(o.prompt, DialogResult.OK, mesaj, () => Ortam.Cagir("MenuLisans_Click", null, EventArgs.Empty, o.prompt, o.co)));
                Assert.Contains("Bu listeyi görüntülemek için yetkili değilsiniz", o.Diyalog(o.prompt, DialogResult.OK, mesaj, () => Ortam.Cagir("MenuYetkisizGirisler_Click", null, EventArgs.Empty, o.prompt, o.co, o.main)));
                Assert.Contains("Ayarları görüntülemek / değiştirmek için yetkili değilsiniz", o.Diyalog(o.prompt, DialogResult.OK, mesaj, () => Ortam.Cagir("MenuAyarlar_Click", null, EventArgs.Empty, o.prompt, o.co, o.config)));
                // A throwaway NotifyIcon is passed, so the handler gets an icon of its own and not
                // one shared with other tests.
                Assert.Contains("Servisi durdurmak için yetkili değilsiniz", o.Diyalog(o.prompt, DialogResult.OK, mesaj, () => Ortam.Cagir("MenuCikis_Click", null, EventArgs.Empty, new NotifyIcon(), o.co, o.prompt)));
                Assert.False(o.UI(() => o.config.Visible));
            }
            finally
            {
                o.Cikar();
            }
        }

        [Fact]
        public void HakkindaSurumuGosterir()
        {
            string mesaj = o.Diyalog(o.prompt, DialogResult.OK, () => o.Mesaj(o.prompt), () => Ortam.Cagir("MenuHakkinda_Click", null, EventArgs.Empty, o.prompt));
            // The version text has two spaces after "Guardian".
            Assert.Contains("Guardian  v1.0", mesaj);
        }

        [Fact]
        public void CikisYoneticiyeSorulurKartOkunmadanHicbirSeyYapmaz()
        {
            NotifyIcon simge = o.UI(() => new NotifyIcon { Visible = true });
            // An empty card is inserted and removed, so the operator holds no admin fields. Exit
            // is expected to show no dialog, which makes Diyalog return null.
            o.Tak(Ortam.Imaj(""));
            o.Cikar();
            Assert.Null(o.Diyalog(o.prompt, DialogResult.OK, () => o.Mesaj(o.prompt), () => Ortam.Cagir("MenuCikis_Click", null, EventArgs.Empty, simge, o.co, o.prompt)));

            o.Tak(Ortam.Imaj(o.Kart("kYonetici=1")));
            try
            {
                // Answering No to the admin's confirmation must leave the icon visible.
                string soru = o.Diyalog(o.prompt, DialogResult.No, () => o.Mesaj(o.prompt), () => Ortam.Cagir("MenuCikis_Click", null, EventArgs.Empty, simge, o.co, o.prompt));
                Assert.Equal("Çıkmak ve kart korumasını devre dışı bırakmak istediğinize emin misiniz?", soru);
                Assert.True(o.UI(() => simge.Visible));
            }
            finally
            {
                o.Cikar();
                o.UI(() => simge.Dispose());
            }
        }

        [Fact]
        public void KlavyeKancasiKilitEkranindanCikaranTuslariYutar()
        {
            // A new listener, never installed; HookCallback is called directly with a hand-built
            // key record.
            LowLevelKeyboardListener dinleyici = new LowLevelKeyboardListener();
            Func<Keys, int, long> bas = (tus, bayrak) =>
            {
                // 24 bytes hold a Win32 KBDLLHOOKSTRUCT: vkCode at offset 0 and flags at offset 8.
                // The call passes 0x100 (WM_KEYDOWN) as the message.
                IntPtr yapi = Marshal.AllocHGlobal(24);
                try
                {
                    Marshal.WriteInt32(yapi, (int)tus);
                    Marshal.WriteInt32(yapi, 8, bayrak);
                    return ((IntPtr)dinleyici.GetType().GetMethod("HookCallback", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(dinleyici, new object[] { 0, (IntPtr)0x100, yapi })).ToInt64();
                }
                finally
                {
                    Marshal.FreeHGlobal(yapi);
                }
            };
            // LLKHF_ALTDOWN in the flags marks the key as pressed with Alt held.
            const int alt = 0x20;

            // A result of 1 means swallowed: both Windows keys, and Tab, Escape and F4 when Alt is
            // held.
            Assert.Equal(new long[] { 1, 1, 1, 1, 1 }, new[] { bas(Keys.LWin, 0), bas(Keys.RWin, 0), bas(Keys.Tab, alt), bas(Keys.Escape, alt), bas(Keys.F4, alt) });
            // Tab and F4 without Alt, and A with Alt, are expected to give 0.
            Assert.Equal(new long[] { 0, 0, 0 }, new[] { bas(Keys.Tab, 0), bas(Keys.F4, 0), bas(Keys.A, alt) });
        }
    }
}
