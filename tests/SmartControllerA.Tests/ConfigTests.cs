/*
 * Drives the settings form the way the tray menu does, through Program's private handler, and
 * reaches its private controls and key handler by reflection. An admin card opens the form. The
 * hour box takes only digits. OK saves through the prompt's settings store and hides the form.
 * Cancel after ShowSettings puts back the saved values. Every control access goes through o.UI,
 * because the forms live on the fixture's UI thread.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SmartControllerA;
using Xunit;

namespace SmartControllerA.Tests
{
    [Collection("Program")]
    public class ConfigTests
    {
        private readonly Ortam o;

        public ConfigTests(Ortam ortam)
        {
            o = ortam;
        }

        /// <summary>
        /// Only looks the field up; reading or setting the control's properties must still happen
        /// inside o.UI.
        /// </summary>
        private T K<T>(string ad)
        {
            return Ortam.Kontrol<T>(o.config, ad);
        }

        [Fact]
        public void YoneticiAyarlariSaklarKapatKaydedilmeyeniAtar()
        {
            // Known starting values in the order PromptTests reads them: otr_kapat 0, blg_kapat 0,
            // tus_takimi 1, and both times 00:00.
            o.prompt.writeSystemSettings("0", "0", "1", "0", "0", "00:00", "00:00", "");
            o.Tak(Ortam.Imaj(o.Kart("kYonetici=1")));
            try
            {
                o.UI(() => Ortam.Cagir("MenuAyarlar_Click", null, EventArgs.Empty, o.prompt, o.co, o.config));
                // With otr_kapat 0, chkOturum starts unchecked and otHH is expected disabled;
                // checking it below enables otHH.
                Assert.True(o.UI(() => o.config.Visible && !K<TextBox>("otHH").Enabled && K<CheckBox>("chkSound").Checked));

                bool[] tuslar = o.UI(() =>
                {
                    // The private handler is invoked directly so that Handled can be read: 'a' is
                    // expected to be handled, which rejects it, and '7' to pass through.
                    MethodInfo tus = typeof(Config).GetMethod("HH_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                    KeyPressEventArgs harf = new KeyPressEventArgs('a'), rakam = new KeyPressEventArgs('7');
                    tus.Invoke(o.config, new object[] { null, harf });
                    tus.Invoke(o.config, new object[] { null, rakam });
                    return new[] { harf.Handled, rakam.Handled };
                });
                Assert.Equal(new[] { true, false }, tuslar);

                o.UI(() =>
                {
                    K<CheckBox>("chkOturum").CheckState = CheckState.Checked;
                    K<TextBox>("otHH").Text = "5";
                    K<TextBox>("otMM").Text = "7";
                });
                Assert.True(o.UI(() => K<TextBox>("otHH").Enabled));
                // OK is pressed on the UI thread inside Diyalog, whose timer answers the
                // confirmation prompt with OK and captures its message.
                string mesaj = o.Diyalog(o.prompt, DialogResult.OK, () => o.Mesaj(o.prompt), () => K<Button>("btnSettingsOk").PerformClick());

                Assert.Equal("\nAyarlarınız başarıyla kaydedildi!..", mesaj);
                Assert.False(o.UI(() => o.config.Visible));
                // The single digits "5" and "7" are expected to be stored padded, as "05:07".
                Assert.Equal("05:07", o.prompt.readSystemSettings()["otr_sure"]);
                Assert.Equal("1", o.prompt.readSystemSettings()["otr_kapat"]);
                Assert.Equal("1", o.prompt.readSystemSettings()["tus_takimi"]);

                // Edits after reopening are cancelled; the controls should show the saved "05" and
                // checked sound again, and the store must still hold 05:07.
                o.UI(() =>
                {
                    o.config.ShowSettings(o.prompt);
                    K<TextBox>("otHH").Text = "9";
                    K<CheckBox>("chkSound").Checked = false;
                    K<Button>("btnSettingsCancel").PerformClick();
                });
                Assert.Equal("05", o.UI(() => K<TextBox>("otHH").Text));
                Assert.True(o.UI(() => K<CheckBox>("chkSound").Checked));
                Assert.Equal("05:07", o.prompt.readSystemSettings()["otr_sure"]);
            }
            finally
            {
                // Removing the card leaves the shared fixture with no card for the next test in
                // the collection.
                o.Cikar();
            }
        }
    }
}
