/*
 * Checks the licence prompt and the settings store on the shared fixture. An empty or wrong
 * licence keeps the prompt open with an error and stores nothing in the registry. Settings read
 * from a deleted key give defaults, and values once written are read back by a newly built Prompt.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using SmartControllerA;
using Xunit;

namespace SmartControllerA.Tests
{
    [Collection("Program")]
    public class PromptTests
    {
        private readonly Ortam o;

        public PromptTests(Ortam ortam)
        {
            o = ortam;
        }

        [Theory]
        [InlineData("")]
        [InlineData("MTIzOzQzMjE=.c2FodGUgaW16YQ==")]
        public void BosVeYanlisLisansReddedilirSaklanmaz(string lisans)
        {
            string uid = o.co.UID.ToString();
            string mesaj = o.UI(() =>
            {
                // The message is set, the licence is entered and OK is clicked, all on the UI
                // thread; the prompt is hidden again before returning.
                o.prompt.setLisans(uid);
                o.prompt.Show();
                Ortam.Kontrol<TextBox>(o.prompt, "txtLisans").Text = lisans;
                Ortam.Kontrol<Button>(o.prompt, "btnTamam").PerformClick();
                string okunan = o.Mesaj(o.prompt) + (o.prompt.Visible ? "|açık" : "|kapalı");
                o.prompt.Hide();
                return okunan;
            });

            // "|açık" means the prompt is still open after OK, with the error added under the
            // computer's identity.
            Assert.Equal("Bilgisayar Kimliği: " + uid + "\r\n\nGirilen lisans geçersiz!..|açık", mesaj);
            Assert.False(o.prompt.readLicanse(uid));
            // No Lisans value may appear under the program's key after a refused licence.
            Assert.Null(Ortam.Deger(Registry.CurrentUser, "Software\\SmartControllerA", "Lisans"));
        }

        [Fact]
        public void AyarlarSaklanmadanVarsayilanSaklanincaYenidenBaslatmadaGelir()
        {
            // With the key gone, readSystemSettings is expected to give "0" flags and "00:00"
            // times.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\SmartControllerA", false);
            var bos = o.prompt.readSystemSettings();
            Assert.Equal(new[] { "0", "0", "0", "00:00", "00:00" }, new[] { bos["otr_kapat"], bos["blg_kapat"], bos["tus_takimi"], bos["otr_sure"], bos["shut_sure"] });

            Assert.True(o.prompt.writeSystemSettings("1", "0", "1", "0", "0", "05:07", "01:30", ""));
            // A new Prompt, built on the UI thread, reads the stored values, which shows they come
            // from the store and not from o.prompt's instance.
            var ayarlar = o.UI(() => new Prompt((PrivateFontCollection)Ortam.Alan("fonts")).readSystemSettings());
            Assert.Equal(new[] { "1", "0", "1", "05:07", "01:30" }, new[] { ayarlar["otr_kapat"], ayarlar["blg_kapat"], ayarlar["tus_takimi"], ayarlar["otr_sure"], ayarlar["shut_sure"] });
        }
    }
}
