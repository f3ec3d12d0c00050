using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ELROREN
{
    /// <summary>
    /// Wraps a byte array for storage. The data gets a 24-byte header in front and extraSize bytes
    /// from the embedded resource behind it. The whole buffer is then AES-encrypted under a key
    /// derived from the SHA-256 of EncryptPssword. Decrypt reverses these steps with the same
    /// password.
    /// </summary>
    public class ELROREN
    {
        //加密密碼
        private string encryptPssword = "";
        public string EncryptPssword
        {
            set
            {
                encryptPssword = value;
            }
            get
            {
                return encryptPssword;
            }
        }

        //多加的M個bytes 用來當rand()
        private int extraSize = 2000;
        //用來當rand() 個extraSize Bytes
        private byte[] fromExtraBytes;



        /// <summary>
        /// Loads the embedded resource into fromExtraBytes. Encrypt copies its first extraSize
        /// (2000) bytes, so the resource must hold at least that many.
        /// </summary>
        public ELROREN()
        {
            

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream imageStream = assembly.GetManifestResourceStream("FENVINIA.extrabytes.jpg");
            fromExtraBytes = new byte[imageStream.Length];
            imageStream.Read(fromExtraBytes, 0, fromExtraBytes.Length);
            imageStream.Dispose();
           
            
        }

        /// <summary>
        /// Plain layout: bytes 0-7 hold the input length, bytes 8-15 stay zero, and bytes 16-23
        /// hold usbKey. The input follows, then the 2000 extra bytes. A 10-byte input gives 10 + 24
        /// + 2000 = 2034 bytes. With the default PKCS7 padding, that encrypts to 128 blocks, which
        /// is 2048 bytes.
        /// </summary>
        public void Encrypt(byte [] single,int splitNum,long kn,long usbKey,out byte [] x)
        {

            //加密前長度
            long originSize = single.Length;
            //碎片後陣列應該加的長度(extraM是亂數用) 
            // 8 - size
            // 8 - 保留
            // 8 - usbKey   offset = 16
            byte[] encryptPartBytes = new byte[originSize + 24 + extraSize];

            //長度轉換
            byte[] longValueBytes = null;
            // Decrypt copies exactly this many bytes from offset 24, which is how the trailing
            // extra bytes are dropped again.
            long2byte(originSize, ref longValueBytes);
            encryptPartBytes[0] = longValueBytes[0];
            encryptPartBytes[1] = longValueBytes[1];
            encryptPartBytes[2] = longValueBytes[2];
            encryptPartBytes[3] = longValueBytes[3];
            encryptPartBytes[4] = longValueBytes[4];
            encryptPartBytes[5] = longValueBytes[5];
            encryptPartBytes[6] = longValueBytes[6];
            encryptPartBytes[7] = longValueBytes[7];

            //usbKey 到byte
            byte[] usbKeyByteArray=null;
            long2byte(usbKey,ref usbKeyByteArray);
            encryptPartBytes[16] = usbKeyByteArray[0];
            encryptPartBytes[17] = usbKeyByteArray[1];
            encryptPartBytes[18] = usbKeyByteArray[2];
            encryptPartBytes[19] = usbKeyByteArray[3];
            encryptPartBytes[20] = usbKeyByteArray[4];
            encryptPartBytes[21] = usbKeyByteArray[5];
            encryptPartBytes[22] = usbKeyByteArray[6];
            encryptPartBytes[23] = usbKeyByteArray[7];


            //單碎片直接複製原本內容
            for (long i = 0; i < originSize; i++)
            {
                encryptPartBytes[i + 24] = single[i];
            }

            //原本檔案(single)加上亂數
            for (int i = 0; i < extraSize; i++)
            {
                encryptPartBytes[i + 24 + originSize] = fromExtraBytes[i];

            }

            // Decrypt hashes the password in the same way. Changing either side makes existing
            // data unreadable.
            byte[] pwd2 = Encoding.UTF8.GetBytes(encryptPssword);
            pwd2 = System.Security.Cryptography.SHA256.Create().ComputeHash(pwd2);

            x = AES_Encrypt(encryptPartBytes, pwd2);
            encryptPartBytes = null;
            
        }

        /// <summary>
        /// x is null when isCheckUSBKey is set and the stored key differs from usbKey. A wrong
        /// password normally fails the padding check inside AES_Decrypt and throws
        /// CryptographicException.
        /// </summary>
        public  void Decrypt(byte[] y,long usbKey, out byte[] x,int missedNo,long kn,bool isCheckUSBKey=true)
        {

            byte[] pwd2 = Encoding.UTF8.GetBytes(encryptPssword);
            pwd2 = System.Security.Cryptography.SHA256.Create().ComputeHash(pwd2);

            byte [] removeExtra = AES_Decrypt(y, pwd2);

            y = null;

            byte[] _8Size = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _8Size[i] = removeExtra[i];
            }
            long _originSize=0;
            byte2long(_8Size, ref _originSize);

            byte[] _8USBKey = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _8USBKey[i] = removeExtra[i + 16];
            }
            long _USBKey = 0;
            byte2long(_8USBKey, ref _USBKey);
            
            // With isCheckUSBKey false, the usbKey argument is ignored.
            if (isCheckUSBKey && _USBKey != usbKey)
            {

                x = null;
                return;
                
            }

            //輸出原本內容
            x = new byte[_originSize];
            for (long i = 0; i < _originSize; i++)
            {
                x[i] = removeExtra[i + 24];
            }

        }

        //加密碼多出來的 Byte[] 當亂數用
        public byte[] GetRandBytes()
        {
            // The start offset falls in [0, 1000000) and 2000 bytes are copied from it. The
            // resource must therefore hold at least 1,001,999 bytes, or the copy throws
            // IndexOutOfRangeException.
            Random r = new Random();
            int s = r.Next(1000000);

            byte [] raArr=new byte[extraSize];
            for (int i = s; i < s+extraSize; i++)
            {
                raArr[i - s] = fromExtraBytes[i];
                
            }

            return raArr;
        }


        


       

        //遮眼法..
        private void long2byte(long n, ref byte[] N)
        {
            // Little-endian, least significant byte first. For example, 258 becomes 02 01 00 00 00
            // 00 00 00. byte2long is the inverse, and negative values round-trip as well.
            N = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                N[i] = ((byte)(n));
                n = n >> 8;
            }
        }

        private void byte2long(byte[] N, ref long n)
        {
            n = 0;
            long N1 = 0;
            for (int i = 0; i < 8; i++)
            {
                N1 = N[i];
                N1 = N1 << (8 * (i));
                n = n + N1;
            }
        }

        /// <summary>
        /// Multiplies a dim1 x dim1 matrix by taRight and writes the product back into taRight. The
        /// results are buffered in taAns because the inner loop still reads the old taRight values.
        /// </summary>
        private void MatMulti(long[,] taLeft, long[] taRight)
        {
            int dim1 = taLeft.GetLength(0);
            int dim2 = taRight.GetLength(0);

            int i, j;
            long[] taAns = new long[dim1];
            for (i = 0; i < dim1; i++)
            {
                long ans = 0;
                for (j = 0; j < dim1; j++)
                {
                    ans = ans + (taLeft[i, j] * taRight[j]);
                }
                taAns[i] = ans;
            }

            for (i = 0; i < dim1; i++)
            {
                taRight[i] = taAns[i];
            }
        }

        

        /// <summary>
        /// PBKDF2 runs 1000 iterations over the fixed salt. Its first 32 output bytes become the
        /// key and the next 16 become the IV, so one password always yields the same key and IV.
        /// AES_Decrypt must use the same salt, iteration count and GetBytes order.
        /// </summary>
        public static byte[] AES_Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
        {
            byte[] encryptedBytes = null;

            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    AES.KeySize = 256;
                    AES.BlockSize = 128;

                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);

                    AES.Mode = CipherMode.CBC;

                    using (var cs = new CryptoStream(ms, AES.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                        // Closing the stream writes the final padded block into ms. Reading ms
                        // earlier would lose it.
                        cs.Close();
                    }
                    encryptedBytes = ms.ToArray();
                }
            }

            return encryptedBytes;
        }

        public static byte[] AES_Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
        {
            byte[] decryptedBytes = null;

            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    AES.KeySize = 256;
                    AES.BlockSize = 128;

                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);

                    AES.Mode = CipherMode.CBC;

                    using (var cs = new CryptoStream(ms, AES.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        // For decryption, the padding is checked here, so bad input or a wrong
                        // password throws on Close.
                        cs.Close();
                    }
                    decryptedBytes = ms.ToArray();
                }
            }

            return decryptedBytes;
        }


    }


}
