using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using ELRORENForm;
using UTILITY;
using Xunit;

namespace Appointment.Tests
{
    public class CryptoAndConfigTests
    {
        [Fact]
        public void Utility_round_trips_bytes_through_ELROREN()
        {
            TestSupport.LoggedIn();
            byte[] plain = Encoding.UTF8.GetBytes("a note to keep");
            byte[] sealedBytes = GlobalVar.utility.Encrypt_one(plain);
            Assert.False(sealedBytes.SequenceEqual(plain));
            Assert.Equal(plain, GlobalVar.utility.Decrypt(sealedBytes));
        }

        [Fact]
        public void Utility_refuses_a_file_sealed_with_another_usb_key()
        {
            TestSupport.LoggedIn();
            string file = Path.Combine(Path.GetTempPath(), "elroren-test.khy");
            Assert.Equal(0, GlobalVar.utility.Encrypt_one("note.txt", file, 3, Encoding.UTF8.GetBytes("secret")));
            byte[] back;
            // 0 means success. After this, changing usbKey alone makes the same file return -3 and
            // leaves back null.
            Assert.Equal(0, GlobalVar.utility.Decrypt(file, "", 3, 0, true, out back, true));
            Assert.Equal("secret", Encoding.UTF8.GetString(back));
            GlobalVar.utility.usbKey = "999";
            Assert.Equal(-3, GlobalVar.utility.Decrypt(file, "", 3, 0, true, out back, true));
            Assert.Null(back);
        }

        [Fact]
        public void A_Chinese_numeral_keeps_the_one_of_a_bare_ten_before_a_larger_unit()
        {
            // The bare 十 counts as 10, then 五 gives 15, and 万 multiplies that by 10000.
            Assert.Equal(150000, Utility.ParseCnToInt("十五万"));
        }

        [Fact]
        public void AES_round_trips_and_a_wrong_password_fails()
        {
            TestSupport.LoggedIn();
            byte[] key = Encoding.UTF8.GetBytes("CKD1_AES_KEY_PLACEHOLDER_32CHARS");
            byte[] data = GlobalVar.utility.GetBytes("serial,1,2");
            string file = Path.Combine(Path.GetTempPath(), "aes-test.bin");
            Assert.True(AES.AES.SaveBytes<byte>(file, AES.AES.AES_Encrypt(data, key)));
            byte[] loaded = AES.AES.GetBytesFromFile<byte>(file);
            Assert.Equal(data, AES.AES.AES_Decrypt(loaded, key));
            // ThrowsAny also accepts subclasses of CryptographicException.
            Assert.ThrowsAny<CryptographicException>(() => AES.AES.AES_Decrypt(loaded, Encoding.UTF8.GetBytes("another key")));
        }

        [Fact]
        public void Parameters_xml_is_created_with_defaults_read_and_updated()
        {
            // Deleting first makes CreateXml write a fresh file with its defaults. File.Delete
            // does not throw when the file is absent.
            xmlUtility.xmlfileFullName = Path.Combine(Path.GetTempPath(), "parameters-test.xml");
            File.Delete(xmlUtility.xmlfileFullName);
            xmlUtility.CreateXml();
            GlobalVar.xmldoc = XElement.Load(xmlUtility.xmlfileFullName);
            Assert.Equal("admin", xmlUtility.ReadXml("parameters", "login_name"));
            Assert.Equal("0", xmlUtility.ReadXml("parameters", "lan"));
            xmlUtility.UpdateXml("parameters", "lan", "1");
            // GlobalVar.xmldoc is reloaded so that the read sees the value written to the file.
            GlobalVar.xmldoc = XElement.Load(xmlUtility.xmlfileFullName);
            Assert.Equal("1", xmlUtility.ReadXml("parameters", "lan"));
        }
    }
}
