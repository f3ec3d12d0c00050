/*
 * Holds static helpers plus plain data classes for inventory items and for sr records and their
 * lines. Encrypt_one and Decrypt run AES with a key made from the UTF-8 bytes of
 * GlobalVar.EncryptPssword. Images round-trip through GIF-encoded bytes, seconds convert to and
 * from the Unix epoch, and file reads and writes report failure through return values instead of
 * exceptions. CINVEN, Csr and Csr_items are property bags keyed by their id fields, and Csr_items1
 * adds a description and a unit to a line.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;
using AES;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using CloudDataGuard;
using UTILITY;

namespace INVEN
{
    class appt_utility
    {
        public static int Encrypt_one(byte[] single, out byte[] elroren, bool isCheckUSBKey = true)
        {
            // The return value is always 0; the result travels only through the out parameter.
            elroren = AES.AES.AES_Encrypt(single, Encoding.UTF8.GetBytes(GlobalVar.EncryptPssword));
            return 0;
        }

        public static int Decrypt(byte[] byteY, out byte[] x_original, bool isCheckUSBKey = true)
        {
            x_original = AES.AES.AES_Decrypt(byteY, Encoding.UTF8.GetBytes(GlobalVar.EncryptPssword));
            return 0;
        }
        public static byte[] imageToByteArray(Image imageIn)
        {
            var ms = new MemoryStream();
            // GIF holds at most 256 colours, so a photo sent through here and back through
            // byteArrayToImage can lose colour detail.
            imageIn.Save(ms, ImageFormat.Gif);
            return ms.ToArray();
        }


        /// <summary>
        /// The stream is left open: GDI+ can need it for the image's lifetime.
        /// </summary>
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            var ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }


        public static long ConvertToUnixTime(DateTime datetime)
        {
            DateTime sTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // DateTime subtraction ignores Kind, so the input should already be UTC. For example,
            // 1970-01-01 00:01:30.9 gives 90, because the cast truncates fractional seconds.
            return (long)(datetime - sTime).TotalSeconds;
        }

        public static DateTime UnixTimeToDateTime(long unixtime)
        {
            DateTime sTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The result has Kind Utc; for example, 90 gives 1970-01-01 00:01:30 UTC.
            return sTime.AddSeconds(unixtime);
        }



        /// <summary>
        /// Returns 0 on success and -1 on any exception; an existing file is overwritten.
        /// </summary>
        public static int BytesToFile(string fileFullPath, byte[] b)
        {
            try
            {
                File.WriteAllBytes(fileFullPath, b);
                return 0;
            }
            catch
            {
                return -1;
            }
        }
        //==================
        public static byte[] FileToBytes(string fileFullPath)
        {
            try
            {
                // Any failure, including a missing file, returns null, so callers must check for
                // null before using the bytes.
                return File.ReadAllBytes(fileFullPath);

            }
            catch
            {
                return null;
            }
        }
    }
    public class CINVEN
    {
        public long inv_id { get; set; }
        public string sku { get; set; }
        public long node_id { get; set; }
        public string descript { get; set; }
        public decimal price { get; set; }
        public string unit { get; set; }
        public decimal qty { get; set; }




        /// <summary>
        /// new CINVEN() with no arguments picks the parameterless constructor below, which leaves
        /// sku, unit and descript null rather than "". Csr_items and Csr follow the same rule.
        /// </summary>
        public CINVEN(long inv_id = 0, string sku = "", long node_id = 0, string unit = "", string descript = "", decimal qty = 0, decimal price = 0)
        {
            this.inv_id = inv_id;
            this.sku = sku;
            this.node_id = node_id;
            this.price = price;
            this.unit = unit;
            this.descript = descript;
            this.qty = qty;
        }
        public CINVEN()
        {
        }

    }

    public class Csr_items1 : Csr_items
    {
        public string descript { get; set; }
        public string unit { get; set; }

        /// <summary>
        /// The remaining arguments go to Csr_items in its own parameter order (sr_id, sku, price,
        /// qty, inv_id, sr_items_id, amout), which differs from this constructor's signature.
        /// </summary>
        public Csr_items1(string descript, string unit, long sr_id = 0, string sku = "", decimal price = 0, decimal qty = 0, long inv_id = 0, long sr_items_id = 0, decimal amout = 0)
        : base(sr_id, sku, price, qty, inv_id, sr_items_id, amout)
        {
            this.unit = unit;
            this.descript = descript;
        }

        /// <summary>
        /// This calls the parameterless Csr_items constructor, so all inherited fields keep their
        /// type defaults.
        /// </summary>
        public Csr_items1()
        {
        }
    }


    public class Csr_items
    {
        public long sr_items_id { get; set; }
        public long sr_id { get; set; }
        public long inv_id { get; set; }

        public string sku { get; set; }
        public decimal price { get; set; }
        public decimal qty { get; set; }
        public decimal amout { get; set; }

        public Csr_items(long sr_id = 0, string sku = "", decimal price = 0, decimal qty = 0, long inv_id = 0, long sr_items_id = 0, decimal amout = 0)
        {
            this.sr_items_id = sr_items_id;
            this.inv_id = inv_id;
            this.sku = sku;
            this.price = price;
            this.qty = qty;
            this.sr_id = sr_id;
            this.amout = amout;
        }
        public Csr_items()
        {
        }
    }

    public class Csr
    {
        public long sr_id { get; set; }
        public string sr_date { get; set; }
        public long cust_id { get; set; }
        public int isReceiving { get; set; }
        public string descript { get; set; }
        public long user_id { get; set; }

        public Csr(long sr_id = 0, string sr_date = "", long cust_id = 0, int isReceiving = 0, string descript = "", long user_id = 0)
        {
            this.sr_id = sr_id;
            this.sr_date = sr_date;
            this.cust_id = cust_id;
            this.isReceiving = isReceiving;
            this.descript = descript;
            this.user_id = user_id;
        }
        public Csr()
        {
        }
    }
}
