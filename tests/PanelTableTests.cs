using System.Linq;
using Xunit;

namespace CECommunicator.Tests
{
    public class PanelTableTests
    {
        [Fact]
        public void FieldsPackIntoThePanelBytes()
        {
            var centrale = new C_CE33(new C_oApp());

            // A short code is filled with zeros; it reads back as six hex digits.
            centrale.SensCodiceRadio = "A1";
            Assert.Equal(new[] { '\xA1', '\0', '\0' }, centrale.TSensor1.Skip(2).Take(3));
            Assert.Equal("A10000", centrale.SensCodiceRadio);
            Assert.True(centrale.SensoreAbil);

            // Flags, type and language share their bytes without touching the other bits.
            centrale.TipoSensore = 2;
            centrale.Attivo = true;
            centrale.SetChimeVocale = true;
            centrale.Attivo = false;
            Assert.Equal(0x80 | 0x20, centrale.TSensor1[0]);
            centrale.TCfg[5] = (char)0x05;
            centrale.SetLingua = 2;
            Assert.Equal(0x45, centrale.TCfg[5]);
            Assert.Equal(2, centrale.SetLingua);

            // 16-bit values go low byte first.
            centrale.SetCodiceTxRadio = 0x3412;
            Assert.Equal(new[] { '\x12', '\x34' }, centrale.TCfg.Skip(26).Take(2));
        }
    }
}
