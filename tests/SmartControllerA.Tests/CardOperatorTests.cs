/*
 * Checks how the card operator reads a card image that the shared Ortam fixture writes to the
 * reader folder. One test uses a long text that crosses many sector trailers and ends in the
 * two-byte UTF-8 letter "ğ"; it must decode whole, with this computer's fields still usable. The
 * other changes one key byte, after which only the serial is expected to read.
 */
using System.IO;
using Xunit;

namespace SmartControllerA.Tests
{
    [Collection("Program")]
    public class CardOperatorTests
    {
        private readonly Ortam o;

        public CardOperatorTests(Ortam ortam)
        {
            o = ortam;
        }

        [Fact]
        public void UzunVeriSektorSinirlarindanVeTrailerlardanGecerekOkunur()
        {
            // 2000 bytes run past sector 31, where the sectors of 16 blocks begin.
            string not = new string('x', 1990) + "ğ";
            // The kNot field comes first, so its text fills block 4 onward, and Kart's fields
            // follow after the ";".
            o.Tak(Ortam.Imaj("kNot=" + not + ";" + o.Kart("")));
            try
            {
                Assert.Equal("DEADBEEF", o.co.cardId);
                Assert.Equal(not, o.co.paramList["kNot"]);
                Assert.Equal(o.co.UID + "", o.co.paramList["kBilgisayar"].Split(',')[1]);
                // A card naming this computer's UID with activation code 4321 is expected to make
                // checkUid return 2; the failed read below gives 0.
                Assert.Equal(2, o.co.checkUid("4321"));
            }
            finally
            {
                o.Cikar();
            }
        }

        [Fact]
        public void YanlisAnahtarliKartOkunamaz()
        {
            byte[] imaj = Ortam.Imaj(o.Kart(""));
            // Block 7 is sector 1's trailer, so byte 112 is the first byte of its key A; Imaj
            // wrote FF there, and zeroing it breaks the FF..FF key.
            imaj[7 * 16] = 0x00;
            o.Tak(imaj);
            try
            {
                Assert.Equal("DEADBEEF", o.co.cardId);
                // The serial in block 0 still reads, but no field is parsed when sector 1, which
                // holds the first 48 text bytes, cannot be read.
                Assert.Empty(o.co.paramList);
                Assert.Equal(0, o.co.checkUid("4321"));
            }
            finally
            {
                o.Cikar();
            }
        }
    }
}
