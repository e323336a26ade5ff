using System;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RALVINIXGuardian;
using SmartControllerA;
using Xunit;

namespace SmartControllerA.Tests
{
    /// <summary>
    /// The program as runIt joins it, behind the licence check: its forms, the card reader (the
    /// stand-in, in a folder of its own) and the card events, on a UI thread of their own.
    /// </summary>
    public class Ortam : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each fixture's reader folder apart from earlier or parallel
        /// runs.
        /// </summary>
        public readonly string okuyucu = Path.Combine(Path.GetTempPath(), "sca-okuyucu-" + Guid.NewGuid());
        public Main main;
        public Prompt prompt;
        public Yoklama yoklama;
        public Config config;
        public CardOperator co;
        public int takildi, cikarildi;

        public Ortam()
        {
            Directory.CreateDirectory(okuyucu);
            Environment.SetEnvironmentVariable("SCARD_STUB_DIR", okuyucu);
            // Starts from an empty settings key and no log file; the false argument avoids an
            // exception when the key is missing.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\SmartControllerA", false);
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartControllerA.log"));

            // The constructor waits on hazir, so that every public field is assigned before any
            // test reads it.
            ManualResetEvent hazir = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                // Program's fonts field gets a collection before loadFonts runs, and is then read
                // back to build the forms.
                Alan("fonts", new PrivateFontCollection());
                Cagir("loadFonts");
                PrivateFontCollection fonts = (PrivateFontCollection)Alan("fonts");
                main = new Main(fonts);
                prompt = new Prompt(fonts);
                yoklama = new Yoklama(fonts, prompt);
                config = new Config(fonts, prompt);
                co = new CardOperator(main);
                // What runIt does once the licence check has passed (readLicanse sets the code).
                prompt.aktivasyon_kodu = "4321";
                Alan("proxyController", new ProxyController());
                // The counters rise only after the handler returns, so waits in Tak and Cikar end
                // once Program's handler has finished its work.
                co.CardInserted += (s, e) => { Cagir("Co_Connected", s, e, co, main, prompt, config); takildi++; };
                co.CardRemoved += (s, e) => { Cagir("Co_Disconnected", s, e, co, main, yoklama, prompt, config); cikarildi++; };
                // Reader loss goes through the same handler and counter as removal;
                // OkuyucuGidinceKartCikmisGibiKilitlenir waits on that counter.
                co.TerminalLost += (s, e) => { Cagir("Co_Disconnected", s, e, co, main, yoklama, prompt, config); cikarildi++; };
                main.lockDevice(co, 0, true, "Lütfen kartınızı takınız, takılı ise bekleyiniz...", false);
                hazir.Set();
                // Runs with no main form; the loop lasts until Dispose calls ExitThread on this
                // thread.
                Application.Run();
            });
            // WinForms needs an STA thread; a background thread cannot keep the test process alive
            // after the run.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            hazir.WaitOne();
        }

        public void Dispose()
        {
            UI(() => Application.ExitThread());
        }

        public static object Alan(string ad, object deger = null)
        {
            FieldInfo alan = typeof(Program).GetField(ad, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            // A null deger means read only, so this helper can never set a field to null.
            if (deger != null)
                alan.SetValue(null, deger);
            return alan.GetValue(null);
        }

        public static object Cagir(string ad, params object[] args)
        {
            try
            {
                return typeof(Program).GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping lets asserts and Record.Exception see the program's own exception
                // type instead of TargetInvocationException.
                throw e.InnerException;
            }
        }

        public static T Kontrol<T>(object form, string ad)
        {
            return (T)form.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public T UI<T>(Func<T> islem)
        {
            // Control.Invoke runs islem on main's thread and blocks until it returns, so the
            // result is ready on return.
            return (T)main.Invoke(islem);
        }

        public void UI(Action islem)
        {
            main.Invoke(islem);
        }

        /// <summary>
        /// Runs calistir on the UI thread; when dialog shows, reads it with oku and answers cevap.
        /// Gives what was read, or null when the dialog did not show.
        /// </summary>
        public string Diyalog(Form dialog, DialogResult cevap, Func<string> oku, Action calistir)
        {
            // The timer is made on the UI thread, so its ticks run inside the nested loop of a
            // modal ShowDialog started by calistir. Ticks do nothing until the dialog is visible;
            // then they read it and set DialogResult, which closes it. If calistir shows no
            // dialog, it returns without any tick having read, and okunan stays null.
            return UI(() =>
            {
                string okunan = null;
                System.Windows.Forms.Timer zaman = new System.Windows.Forms.Timer { Interval = 100 };
                zaman.Tick += (s, e) =>
                {
                    if (!dialog.Visible)
                        return;
                    okunan = oku();
                    dialog.DialogResult = cevap;
                };
                zaman.Start();
                try { calistir(); }
                finally { zaman.Dispose(); }
                return okunan;
            });
        }

        public string Mesaj(Prompt p)
        {
            return Kontrol<Label>(p, "lblMesaj").Text;
        }

        public static void Bekle(Func<bool> kosul)
        {
            // Polls every 20 ms, and the failing assertion ends a wait that passes 10 seconds.
            DateTime son = DateTime.Now.AddSeconds(10);
            while (!kosul())
            {
                Assert.True(DateTime.Now < son, "zaman aşımı");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A MIFARE Classic 4K image: the serial DEADBEEF, key A FF..FF in every sector trailer, and
        /// the text from block 4 on, sector trailers skipped.
        /// </summary>
        public static byte[] Imaj(string veri)
        {
            // 4096 bytes are 256 blocks of 16. Blocks 0–127 form 32 sectors of 4 and the rest form
            // 8 sectors of 16, each ending in a trailer: block 7 ((7 % 4) == 3) and block 143
            // ((143 − 128) % 16 == 15) are trailers. Only key A, bytes 0–5, is set; the rest stays
            // zero. Text skips sector 0 and starts at block 4.
            byte[] imaj = new byte[4096];
            new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }.CopyTo(imaj, 0);
            byte[] metin = Encoding.UTF8.GetBytes(veri);
            int yazilan = 0;
            for (int blok = 0; blok < 256; blok++)
            {
                bool trailer = blok < 128 ? blok % 4 == 3 : (blok - 128) % 16 == 15;
                if (trailer)
                    for (int i = 0; i < 6; i++)
                        imaj[blok * 16 + i] = 0xFF;
                else if (blok >= 4)
                    for (int i = 0; i < 16 && yazilan < metin.Length; i++)
                        imaj[blok * 16 + i] = metin[yazilan++];
            }
            return imaj;
        }

        public void Tak(byte[] imaj)
        {
            int once = takildi;
            // Writing a temp file and then renaming it means the reader never sees a half-written
            // card.bin. File.Move throws if card.bin already exists, so each Tak needs a Cikar
            // before the next one.
            string gecici = Path.Combine(okuyucu, "card.tmp");
            File.WriteAllBytes(gecici, imaj);
            File.Move(gecici, Path.Combine(okuyucu, "card.bin"));
            Bekle(() => takildi > once);
        }

        public void Cikar()
        {
            int once = cikarildi;
            File.Delete(Path.Combine(okuyucu, "card.bin"));
            Bekle(() => cikarildi > once);
        }

        /// <summary>The card fields of a card for this computer, written with the test's activation code.</summary>
        public string Kart(string ek)
        {
            // kBilgisayar lists 111 first and then this computer's UID, so a card is for this
            // machine even when its UID is not the first entry.
            return "kAdSoyad=Ayşe Yılmaz;kAktivasyon=4321;kBilgisayar=111," + co.UID + ";" + ek;
        }

        public static object Deger(RegistryKey kok, string yol, string ad)
        {
            using (RegistryKey anahtar = kok.OpenSubKey(yol))
                return anahtar == null ? null : anahtar.GetValue(ad);
        }

        public const string Politika = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
        public const string Internet = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings";
    }

    /// <summary>
    /// xUnit makes one Ortam for every class marked [Collection("Program")] and disposes it after
    /// the last test in the collection.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramKoleksiyonu : ICollectionFixture<Ortam> { }
}
