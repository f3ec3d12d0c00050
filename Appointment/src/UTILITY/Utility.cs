using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace UTILITY
{
    /// <summary>
    /// Shared helper for file I/O, encryption of split backup files, config saving and string or
    /// number conversions. It holds per-user key and folder settings that the encrypt, decrypt and
    /// path methods read, so those properties must be set before those methods are called.
    /// </summary>
    internal class Utility
    {
        private int longExtraSize;
        private int byteExtraSize;
        private byte[] byteExtra;

        /// <summary>
        /// USBKey
        /// </summary>
        public string usbKey { get; set; }

        /// <summary>
        /// //the secret key
        /// </summary>
        public string KEY { get; set; }

        /// <summary>
        /// //the backup folder name
        /// </summary>
        public string backupFolder { get; set; }

        /// <summary>
        /// //the FOLDER_H1 FOLDER_H2 FOLDER_H3folder name
        /// </summary>
        public string H0_folder { get; set; }

        public string H1_folder { get; set; }

        public string H2_folder { get; set; }

        public string CDGEXTENSION { get; set; }

        private long[][] longExtra;

        public ELROREN.ELROREN cELROREN;

        private System.Runtime.MemoryFailPoint memFailPoint = null;

        private bool invalid = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Utility"/> class.
        /// </summary>
        public Utility()
        {
            // Every encrypt and decrypt method on this instance goes through this one ELROREN object.
            this.cELROREN = new ELROREN.ELROREN();
        }

        /// <summary>
        /// get bytes from file <paramref name="fullFilePath"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fullFilePath"></param>
        /// <returns></returns>
        public T[] GetBytesFromFile<T>(string fullFilePath)
        {
            T[] b1;
            BinaryReader objBinaryReader = null;
            try
            {
                // FileMode.Open makes a missing file throw here, so a missing or unopenable file
                // returns null rather than an exception.
                objBinaryReader = new BinaryReader(File.Open(fullFilePath, FileMode.Open));
            }
            catch
            {
                if (objBinaryReader != null) objBinaryReader.Close();
                return null;
            }
            // Check that there is enough available memory.
            try
            {
                // The length is turned into megabytes for MemoryFailPoint. A file under 1,000,000
                // bytes gives 0, and then no fail point is created. For example, a 2,500,000 byte
                // file asks for 2 MB.
                int requiredMem = Convert.ToInt32(objBinaryReader.BaseStream.Length / 1000000);
                // The fail point is stored in a field and is not disposed on the success path, so
                // each later call replaces the previous reference.
                if (requiredMem > 0) memFailPoint = new System.Runtime.MemoryFailPoint(requiredMem);
            }
            catch (System.InsufficientMemoryException)
            {
                if (memFailPoint != null)
                {
                    memFailPoint.Dispose();
                }
                return null;
            }
            try
            {
                long i = 0;
                long count = 0;
                // The element type is picked by its simple name, so only byte, int and long are
                // read. Any other T gives null.
                string strtypename = typeof(T).Name;
                switch (strtypename)
                {
                    case "Byte":
                        // The array is sized from the stream length, so the whole file is read
                        // into memory in one go.
                        count = objBinaryReader.BaseStream.Length;
                        byte[] b_byte = new byte[count];
                        for (; i < count; i++) b_byte[i] = objBinaryReader.ReadByte();
                        b1 = (T[])(object)b_byte;
                        break;

                    case "Int32":
                        // A trailing 1 to 3 bytes that do not fill a whole Int32 are dropped. For
                        // example, a 10 byte file gives 2 ints.
                        count = objBinaryReader.BaseStream.Length / 4;
                        int[] b_int = new int[count];
                        for (; i < count; i++) b_int[i] = objBinaryReader.ReadInt32();
                        b1 = (T[])(object)b_int;
                        break;

                    case "Int64":
                        // A trailing 1 to 7 bytes that do not fill a whole Int64 are dropped. For
                        // example, a 20 byte file gives 2 longs.
                        count = objBinaryReader.BaseStream.Length / 8;
                        long[] b_long = new long[count];
                        for (; i < count; i++) b_long[i] = objBinaryReader.ReadInt64();
                        b1 = (T[])(object)b_long;
                        break;

                    default:
                        b1 = null;
                        break;
                }
            }
            catch (IOException)
            {
                b1 = null;
            }
            finally
            {
                if (objBinaryReader != null) objBinaryReader.Close();
            }

            return b1;
        }

        /// <summary>
        /// Returns true when the file cannot be opened for exclusive read and write. Only
        /// IOException counts as in use, so other exceptions, such as an access error, pass out to
        /// the caller.
        /// </summary>
        protected virtual bool IsFileinUse(FileInfo file)
        {
            FileStream stream = null;
            bool result = false;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                result = true;
            }
            finally
            {
                if (stream != null) stream.Close();
            }

            return result;
        }

        /// <summary>
        /// Convert to UnixTime
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static long ConvertToUnixTime(DateTime datetime)
        {
            // The epoch is UTC, but the subtraction ignores Kind, so a local DateTime is treated
            // as though it were UTC.
            DateTime sTime = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // The cast to long drops any fractional seconds toward zero.
            return (long)(datetime - sTime).TotalSeconds;
        }

        /// <summary>
        /// Convert UnixTime to DateTime.
        /// </summary>
        /// <param name="unixtime"></param>
        /// <returns></returns>
        public static DateTime UnixTimeToDateTime(long unixtime)
        {
            DateTime sTime = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

            // The result has Kind UTC. A negative value gives a date before 1970.
            return sTime.AddSeconds(unixtime);
        }

        /// <summary>
        /// get 48 bytes from file <paramref name="fullFilePath"/>.
        /// </summary>
        /// <param name="fullFilePath"></param>
        /// <returns></returns>
        public long Get48BytesFromFile(string fullFilePath)
        {
            long b1;
            BinaryReader objBinaryReader = null;
            try
            {
                objBinaryReader = new BinaryReader(File.Open(fullFilePath, FileMode.Open));

                long i = 0;
                // Only the first 24 bytes are read. A shorter file makes ReadByte throw
                // EndOfStreamException, which is an IOException, so the method returns -1.
                int count = 24;
                byte[] addByte = new byte[count];
                while (i < count) addByte[i++] = objBinaryReader.ReadByte();

                byte[] b2 = new byte[8];
                for (int j = 0; j < 8; j++)
                {
                    b2[j] = addByte[j];
                }

                long nNum = 0;
                // The first 8 bytes are decoded, but the value is not used. Only the long at
                // offset 16 is returned.
                byte2long(b2, ref nNum);

                for (int j = 0; j < 8; j++)
                {
                    // Bytes 16 to 23 hold the returned value, in little-endian order.
                    b2[j] = addByte[j + 16];
                }

                long nNum1 = 0;
                byte2long(b2, ref nNum1);

                return nNum1;
            }
            catch (IOException)
            {
                b1 = -1;
            }
            finally
            {
                if (objBinaryReader != null) objBinaryReader.Close();
            }
            return b1;
        }

        /// <summary>
        /// save bytes to <paramref name="FileName"/> from bytes <paramref name="Data"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FileName"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public bool SaveBytes<T>(string FileName, T[] Data)
        {
            bool bResult = true;
            long i = 0;
            FileStream objfilestream = null;
            BinaryWriter objBinaryWriter = null;

            try
            {
                // FileMode.Create truncates any existing file, so a failed write can leave it
                // partly written.
                objfilestream = new FileStream(FileName, System.IO.FileMode.Create);
                objBinaryWriter = new System.IO.BinaryWriter(objfilestream);

                string strtypename = typeof(T).Name;
                switch (strtypename)
                {
                    case "Byte":
                        // A null Data throws NullReferenceException here. Only IOException is
                        // caught below.
                        objBinaryWriter.Write((byte[])(object)Data, 0, Data.Length);
                        break;

                    case "Int32":
                        int[] b_int = (int[])(object)Data;
                        i = 0;

                        foreach (int a in b_int)
                        {
                            objBinaryWriter.Write(a);
                            i++;
                        }

                        break;

                    case "Int64":
                        long[] b_long = (long[])(object)Data;

                        i = 0;
                        foreach (long a in b_long)
                        {
                            objBinaryWriter.Write(a);
                            i++;
                        }

                        break;

                    default:
                        bResult = false;
                        break;
                }
            }
            catch (IOException)
            {
                bResult = false;
            }
            finally
            {
                if (objBinaryWriter != null)
                {
                    objBinaryWriter.Close();
                    objfilestream.Close();
                }
            }
            return bResult;
        }

        /// <summary>
        /// encrypte file <paramref name="fullName"/> at ELROREN mode and save to <paramref name="elrorenFullName"/> using  <paramref name="splitNum"/> folders.
        /// return: -2 read input file error;
        /// return -4 output path do not exist;
        /// return -5 failed to save elroren file;
        /// return -1 encrypt unhandled exception;
        /// return -3 encrypte failed;
        /// return 0 success.</summary>
        /// <param name="fullName">For example If you want to encrypte "E:\temp\elroren.txt", then the fullName is "E:\temp\elroren.txt".</param>
        /// <param name="elrorenFullName">For example if you use split3 encrypting, then elrorenFullName should with "E:\temp\H1\elroren.txt_0.elroren".</param>
        /// <param name="splitNum">2 or 3.</param>
        /// <returns></returns>
        public int Encrypt_one(string fullName, string elrorenFullName, int splitNum, byte[] single = null, bool isCheckUSBKey = true)
        {
            // This takes the folder part of elrorenFullName by dropping the file name and the
            // separator before it. The path must contain a separator, or the Substring length goes
            // negative.
            string pathDec = elrorenFullName.Substring(0, elrorenFullName.Length - Path.GetFileName(elrorenFullName).Length - 1);
            string OnlyFileName = Path.GetFileName(fullName);

            if (!Directory.Exists(pathDec))
            {
                return -4;
            }

            int err = 0;

            if (single == null)
            {
                // When no buffer is passed in, the whole source file is read into memory.
                single = GetBytesFromFile<byte>(fullName);
                if (single == null)
                {
                    return -2;
                }
            }

            long fileLength = single.Length;

            byte[] x_encrypted = null;

            long k = 0;
            if (splitNum == 3)
            {
                // The KEY value is used only in 3-way split mode. In 2-way mode k stays 0. A
                // non-numeric KEY throws here, and this happens before the try block.
                k = Convert.ToInt64(this.KEY);
            }

            try
            {
                // usbKey is parsed even when isCheckUSBKey is false, so a non-numeric usbKey still
                // returns -1 in that case.
                long v = Convert.ToInt64(this.usbKey);
                if (isCheckUSBKey) cELROREN.Encrypt(single, splitNum, k, v, out x_encrypted);
                else cELROREN.Encrypt(single, splitNum, 0, 0, out x_encrypted);
            }
            catch (Exception)
            {
                return -1;
            }

            // A null output from ELROREN counts as a failure, as distinct from an exception, which is
            // reported as -1.
            if (x_encrypted == null) return -3;

            string strDec1 = elrorenFullName;

            bool bBuf = SaveBytes<byte>(strDec1, x_encrypted);
            if (!bBuf)
            {
                return -5;
            }
            else return err;
        }// end function Encrypt_one.

        /// <summary>
        /// decrypte file <paramref name="elrorenFileName"/> to <paramref name="restoreFullName"/> at ELROREN mode and store <paramref name="splitNum"/>+1 folders at most.
        /// return: -2 read file error;
        /// return -6 elroren file do not exist;
        /// return -7 restore path do not exist;
        /// return -9 failed to save restore file;
        /// return -1 decrypt unhandled exception;
        /// return -3 decrypte failed;
        /// return 0 success.</summary>
        /// <param name="elrorenFileName">the full path of 2 or 3 ELROREN.</param>
        /// <param name="restoreFullName">the whole file, empty if only return text.</param>
        /// <param name="splitNum">2 or 3 mode.</param>
        /// <param name="maxFolderNo">store maxFolderNo+1 folders at most.</param>
        /// <param name="textOnly">wheather only return the restored bytes.</param>
        /// <returns></returns>
        public int Decrypt(string elrorenFileName, string restoreFullName, int splitNum, int maxFolderNo, bool textOnly, out byte[] x_original, bool isCheckUSBKey)
        {
            // An empty restoreFullName skips the folder check. This is the text-only case, where
            // nothing is written to disk.
            if (restoreFullName != "" && !Directory.Exists(Path.GetDirectoryName(restoreFullName)))
            {
                x_original = null;
                return -7;
            }

            string strEnc1 = elrorenFileName;

            if (!File.Exists(strEnc1))
            {
                x_original = null;
                return -6;
            }

            int err = 0;
            x_original = null;

            byte[] x_encrypted, x_original_new = null;
            x_encrypted = GetBytesFromFile<byte>(strEnc1);

            if (x_encrypted == null)
            {
                return -2;
            }
            long m = x_encrypted.Length;

            try
            {
                long usbkey, usbkey_2;
                if (isCheckUSBKey)
                {
                    usbkey = Convert.ToInt64(this.usbKey);
                    usbkey_2 = Convert.ToInt64(this.KEY);
                }
                else
                {
                    usbkey = 0;
                    usbkey_2 = 0;
                }
                // Decryption takes no split number. The -1 argument and the key pair are passed to
                // ELROREN unchanged, and splitNum and maxFolderNo are not used here.
                cELROREN.Decrypt(x_encrypted, usbkey, out x_original_new, -1, usbkey_2, isCheckUSBKey);
            }
            catch (Exception)
            {
                return -1;
            }

            if (x_original_new == null) return -3;

            if (textOnly)
            {
                x_original = x_original_new;
            }
            else
            {
                FileStream objfilestream = null;
                BinaryWriter objBinaryWriter = null;
                try
                {
                    // FileShare.None stops other readers while the restored file is being written.
                    // Create overwrites any existing file.
                    objfilestream = new FileStream(restoreFullName, System.IO.FileMode.Create, System.IO.FileAccess.Write, FileShare.None);
                    objBinaryWriter = new System.IO.BinaryWriter(objfilestream);
                    objBinaryWriter.Write((byte[])(object)x_original_new, 0, x_original_new.Length);
                }
                catch
                {
                    // The write fails with -9, but the decrypted bytes are not returned through
                    // x_original in that case.
                    return -9;
                }
                finally
                {
                    if (objBinaryWriter != null) objBinaryWriter.Close();
                    if (objfilestream != null) objfilestream.Close();
                }
            }
            return err;
        }// end function Decrypt.

        /// <summary>
        /// Decrypts with zero keys and no USB key check. Any exception becomes null.
        /// </summary>
        public byte[] Decrypt(byte[] encryped)
        {
            byte[] x_original_new = null;
            try
            {
                cELROREN.Decrypt(encryped, 0, out x_original_new, -1, 0, false);
            }
            catch (Exception)
            {
                return null;
            }
            return x_original_new;
        }// end function Decrypt.

        /// <summary>
        /// Always encrypts in 3-way split mode with zero keys, without touching the key properties.
        /// </summary>
        public byte[] Encrypt_one(byte[] single = null)
        {
            if (single == null)
            {
                return null;
            }

            long fileLength = single.Length;

            byte[] x_encrypted = null;

            try
            {
                cELROREN.Encrypt(single, 3, 0, 0, out x_encrypted);
            }
            catch (Exception)
            {
                return null;
            }

            if (x_encrypted == null) return null;

            return x_encrypted;
        }

        /// <summary>
        /// Deletes a normal file on disk.
        /// </summary>
        /// <param name="elrorenFullName"> the full path of 2 or 3 ELROREN</param>
        /// <returns>0 success, -1 failed</returns>
        public int Delete_one(string elrorenFullName)
        {
            string file = elrorenFullName;
            try
            {
                File.Delete(file);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// return three elroren file full path for restore.
        /// </summary>
        /// <param name="treeFullPath">the folder of subfolder of H3, H2 or H1.</param>
        /// <param name="sourceFullName">the file to restore.</param>
        /// <param name="split">2 or 3.</param>
        /// <param name="maxFolderNo">store maxFolderNo+1 folders at most.</param>
        /// <returns></returns>
        public string[] FileNameToELRORENFullName1(string treeFullPath, string sourceFullName, int split, int maxFolderNo)
        {
            string[] sArrayTemp = new string[3];
            string[] FOLDERs = new string[3];

            FOLDERs[0] = H0_folder;
            FOLDERs[1] = H1_folder;
            FOLDERs[2] = H2_folder;

            string fileName = Path.GetFileName(sourceFullName);
            // The part of treeFullPath after the chosen root folder is reused under all three
            // roots. treeFullPath must start with the folder that maxFolderNo selects, and
            // maxFolderNo must be 0 to 2.
            string postFix = treeFullPath.Substring(FOLDERs[maxFolderNo].Length, treeFullPath.Length - FOLDERs[maxFolderNo].Length);

            // The split parts are named "_0", "_1" and "_2" before the extension. The split
            // argument is not used, so three paths are always returned.
            sArrayTemp[0] = H0_folder + postFix + "\\" + fileName + "_0" + CDGEXTENSION;
            sArrayTemp[1] = H1_folder + postFix + "\\" + fileName + "_1" + CDGEXTENSION;
            sArrayTemp[2] = H2_folder + postFix + "\\" + fileName + "_2" + CDGEXTENSION;

            return sArrayTemp;
        }

        /// <summary>
        /// Convert elroren full name to the original file name in the backup folder.
        /// eg "GDmenu.avi_1.elroren" to backupFolder + "\GDmenu.avi".
        /// </summary>
        /// <param name="elrorenFullName">elroren file full name.</param>
        /// <returns></returns>
        public string ELRORENFullNameToSourceFullName(string elrorenFullName)
        {
            string strRestore;

            string restorefileName = Path.GetFileName(elrorenFullName);
            // This removes 6 characters, which assumes a suffix such as "_1" plus a 4 character
            // extension like ".elroren". For example, "GDmenu.avi_1.elroren" becomes "GDmenu.avi".
            string restoreFullPath_no0 = restorefileName.Substring(0, restorefileName.Length - 6);
            strRestore = backupFolder + "\\" + restoreFullPath_no0;

            return strRestore;
        }

        /// <summary>
        /// Convert a string to byte arrys.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public byte[] GetBytes(string str)
        {
            // This copies the UTF-16 code units directly, 2 bytes per char in machine byte order.
            // For example, "ab" gives 4 bytes. It is not an Encoding conversion.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Convert bytes to string.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public string GetString(byte[] bytes)
        {
            // An odd byte count throws in BlockCopy, because the char buffer holds only Length/2
            // chars.
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Convert string[][] to string
        /// eg: {{"aa","ab"},{"cac"}} to "aa,ab;cac".
        /// </summary>
        /// <param name="Matrix"></param>
        /// <returns></returns>
        public string Matrix_to_String(string[][] Matrix)
        {
            int row = Matrix.Length;
            //width of first row
            int col = Matrix[0].Length;

            string Str1 = "";
            for (int i = 0; i < row; i++)
            {
                Str1 += String.Join(",", Matrix[i]);
                Str1 += ";";
            }
            // This drops the last ";". An empty outer array never reaches here, because the line
            // above throws first.
            return Str1.Substring(0, Str1.Length - 1);
        }

        /// <summary>
        /// Convert a string to array.
        /// </summary>
        /// <param name="Str2"></param>
        /// <returns></returns>
        public string[][] String_to_Matrix(string Str2)
        {
            // Split always returns at least one element, so the null return below never happens.
            // An empty string gives one row holding one empty cell.
            string[] m = Str2.Split(';');
            int iRow1 = m.Length;
            if (iRow1 == 0) return null;
            string[] str = null;
            string[][] Cars = new string[iRow1][];
            for (int i = 0; i < iRow1; i++)
            {
                str = m[i].Split(',');
                Cars[i] = str;
            }
            // Rows are sorted by their first cell, so the row order in the input string is not
            // kept.
            Sort(Cars, 0);
            return Cars;
        }

        private static void Sort<T>(T[][] data, int col)
        {
            Comparer<T> comparer = Comparer<T>.Default;

            // This compares column col of every row. Any row shorter than col+1 throws during the
            // sort.
            Array.Sort<T[]>(data, (x, y) => comparer.Compare(x[col], y[col]));
        }

        public bool IsValidEmail(string strIn)
        {
            // Return true if strIn is in valid e-mail format.
            invalid = false;
            if (String.IsNullOrEmpty(strIn))
                return false;

            // Use IdnMapping class to convert Unicode domain names.
            strIn = strIn.Trim();
            // The domain after "@" is converted to its ASCII IDN form before the pattern check. A
            // domain that IDN rejects sets invalid.
            strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper);
            if (invalid)
                return false;

            // Return true if strIn is in valid e-mail format.
            return Regex.IsMatch(strIn,
                    @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                    @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$",
                    RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Will allow these date formats and return it as yyyy/mm/dd.. (1/1/99) or universal (12/26/2008)...   will convert any of these formats i.e. "2008-12-26" -> "2008/12/26", "2008-12" -> "2008/12/01"
        /// </summary>
        /// <param name="text"></param>
        /// <returns>Returns null if the date is in wrong format and can't be parsed.</returns>
        public string isValidDate(string text)
        {
            // Blank input returns "", not null, so callers can tell an empty value from an
            // unparseable one.
            if (text.Trim() == "") return "";
            try
            {
                System.DateTime dT;
                // TryParse uses the current culture, so an ambiguous input such as "1/2/99"
                // depends on the machine's settings.
                if (System.DateTime.TryParse(text.Trim(), out dT))
                {
                    return dT.ToString("yyyy/MM/dd");
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        // IsValidEmail():==========>
        //  Validate the domain name part of the email address by
        //  converting it to the international version if it contains special
        //  characters. Use the IdnMapping class for this purpose and modify the
        //  domain name part of the email accordingly. Set invalid to
        //  True if an exception is thrown which means an invalid Internationlized
        //  domain name was specified.
        private string DomainMapper(Match match)
        {
            // Use IdnMapping class to convert Unicode domain names.
            IdnMapping idn = new IdnMapping();

            // Group 1 is the "@" and group 2 is the domain, as captured by the pattern in
            // IsValidEmail.
            string domainName = match.Groups[2].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                // The domain stays unconverted, and the caller checks this flag to reject the
                // address.
                invalid = true;
            }
            return match.Groups[1].Value + domainName;
        }

        /// <summary>
        /// long to byte array.
        /// </summary>
        /// <param name="n"></param>
        /// <param name="N"></param>
        private void long2byte(long n, ref byte[] N)
        {
            // Little-endian: the lowest byte goes first. For example, 0x0102 gives {0x02, 0x01, 0,
            // 0, 0, 0, 0, 0}.
            N = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                N[i] = (byte)n;
                n >>= 8;
            }
        }

        /// <summary>
        /// >byte to long.
        /// </summary>
        /// <param name="N"></param>
        /// <param name="n"></param>
        private void byte2long(byte[] N, ref long n)
        {
            n = 0;
            long t1 = 0;
            for (int i = 0; i < 8; i++)
            {
                t1 = N[i];
                // This builds the value in little-endian order, matching long2byte. N must hold at
                // least 8 bytes.
                t1 <<= 8 * i;
                n = n + t1;
            }
        }
        /// <summary>
        /// To test if the file is in process.
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        public bool IsFileLocked(string fileFullPath)
        {
            FileInfo file = new FileInfo(fileFullPath);
            FileStream stream = null;
            try
            {
                // Opening for read with no sharing fails if any other handle is open. A missing
                // file also raises an IOException, so it is reported as locked too.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null) stream.Close();
            }
            //file is not locked
            return false;
        }
        /// <summary>
        /// To test if the directory is empty.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsDirectoryEmpty(string path)
        {
            // Only the first entry is needed, so large folders are not listed in full.
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }

        /// <summary>
        /// write a list of string to textfile <paramref name="textFilePath"/>.
        /// </summary>
        /// <param name="textFilePath"></param>
        /// <param name="strings"></param>
        /// <returns></returns>
        public int WriteToTextfile(string textFilePath, List<string> strings)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(textFilePath))
                {
                    foreach (string s in strings)
                        sw.WriteLine(s);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// read a list of string from textfile <paramref name="textFilePath"/>.
        /// </summary>
        /// <param name="textFilePath"></param>
        /// <returns></returns>
        public List<string> ReadFromTextfile(string textFilePath)
        {
            List<string> items = new List<string>();
            try
            {
                using (StreamReader sr = new StreamReader(textFilePath))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        items.Add(line);
                        line = sr.ReadLine();
                    }
                }
                // An empty file returns null, the same as a read failure, not an empty list.
                if (items.Count == 0) return null;
                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
                return null;
            }
        }// end function ReadFromTextfile.

        /// <summary>
        /// check whether filename is valid.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ValidFileName(string fileName)
        {
            // Double quote and control characters are not in this set, so they are accepted.
            var charArray = "\\/:*?<>|".ToCharArray();
            var strchar = new string(charArray);
            for (int i = 0; i < fileName.Length; i++)
            {
                if (strchar.Contains(fileName.Substring(i, 1)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// extract valid characters only.
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public string ExtractValidCharacterFromSn(string sn)
        {
            string Sn_effective = "";
            StringBuilder Sn_valid = new StringBuilder("", 40);
            // The characters are tested one at a time against this set. Any other character,
            // including spaces, is dropped.
            string valid_char = "abcdefghijklmnopqrstuvwxyz" + "1234567890" + "*-_!$^|?~" +
            "ABCDEFGHIJKLMNOPQRSTUVWXYZ" + "";
            for (int i = 0; i < sn.Length; i++)
            {
                if (valid_char.Contains(sn.Substring(i, 1)))
                {
                    Sn_valid.Append(sn.Substring(i, 1));
                }
            }
            Sn_effective = Sn_valid.ToString();
            if (Sn_effective.Length == 0)
            {
                // With no valid characters left, a fixed default value is encoded instead.
                Sn_effective = "abcdefghijklmn";
            }
            return EncodeTo64UTF8(Sn_effective);
        }

        public string EncodeTo64UTF8(string m_enc)
        {
            byte[] iarr = Encoding.UTF8.GetBytes(m_enc);

            for (int i = 0; i < iarr.Length; i++)
            {
                byte val = (byte)~iarr[i];
                iarr[i] = val;
                // With this extra increment, only bytes at even indexes are inverted. DecodeFrom64
                // inverts the same positions, so the two must change together.
                i++;
            }
            // convert the byte array to a Base 64 encoded string.
            string s_base64 = System.Convert.ToBase64String(iarr);
            return s_base64;
        }

        /// <summary>
        /// decode 64
        /// </summary>
        /// <param name="m_enc"></param>
        /// <returns></returns>
        public string DecodeFrom64(string m_enc)
        {
            // create a byte array from the encoded string.
            byte[] iarr = Convert.FromBase64String(m_enc);
            for (int i = 0; i < iarr.Length; i++)
            {
                byte val = (byte)~iarr[i];
                iarr[i] = val;
                // This mirrors EncodeTo64UTF8, inverting only the even-index bytes so that the
                // encoding round-trips.
                i++;
            }

            // convert the byte array back to a UTF8 encoded string.
            string s_utf8_input = Encoding.UTF8.GetString(iarr);
            return s_utf8_input;
        }

        #region Methods

        /// <summary>
        /// Convert Image to Byte Array.
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        public static byte[] imageToByteArray(Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            // Images are always stored as GIF, which can reduce the colours of richer images.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.ToArray();
        }

        /// <summary>
        /// Convert Byte[] to Image.
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            // GDI+ needs the source stream for the life of the image, so it is left open.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        public void readSettins()
        {
            GlobalVar.dicSettings.Clear();
            // The dictionary is cleared and refilled from the database, so removed keys do not
            // linger.
            Appointment.sqlite_utility.getSettingValue(GlobalVar.dicSettings);
            String value;

            GlobalVar.dicSettings.TryGetValue("isTray", out value);
            // A missing value or "0" means off. Any other value means on.
            if (value == null || value == "0")
                GlobalVar.isTray = false;
            else
                GlobalVar.isTray = true;

            GlobalVar.dicSettings.TryGetValue("company_name", out value);
            // A missing or empty company name falls back to a fixed default.
            if (value == null || value == "")
                GlobalVar.COMPANYNAME = "quataTixBusiness";
            else
                GlobalVar.COMPANYNAME = value;
        }

        public void Copy(string sourceDirectory, string targetDirectory)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

            CopyAll(diSource, diTarget);
        }

        public void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // This does nothing if the folder already exists.
            Directory.CreateDirectory(target.FullName);

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                // Existing files in the target are overwritten.
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        public void do_register(string option)
        {
            string str = Uri.EscapeDataString(getCKDStr(option));

            // Only language values 0 and 1 open the page. Any other value does nothing.
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    System.Diagnostics.Process.Start("http://3lubusiness.example/elroren/buylicense/elroren-menu.php?ckdstr=" + str);
                    break;

                case 1:
                    System.Diagnostics.Process.Start("http://3lubusiness.example/elroren/buylicense/elroren-menu.php?ckdstr=" + str);
                    break;
            }
        }

        public string getCKDStr(string option)
        {
            // The field order here sets the format of the query value the page receives. Element 5
            // must have at least 2 characters, or Substring throws.
            string[] lk_string = {option, GlobalVar.ckd1_info[0] //USBKEY
				, GlobalVar.ckd1_info[5] //install date
				, GlobalVar.ckd1_info[1]  //Key
				, GlobalVar.ckd1_info[2] //username
				, GlobalVar.ckd1_info[5].Substring(0,2)  //Pre
				, "", GlobalVar.ckd1_info[7] //EncryptPssword
				, "", GlobalVar.isXP ? "1" : "0", GlobalVar.ckd1_info[13] //cdgpath
				, GlobalVar.lanGuage.ToString() };

            // The fields are joined with commas and not escaped, so a value that contains a comma
            // shifts the later fields.
            return String.Join(",", lk_string);
        }

        /// <summary>
        ///  Conversion of the numbers and Chinese characters
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static string NumToChinese(string x)
        {
            string[] chnNumChar = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
            string[] chnUnitSection = { "", "万", "亿", "万亿" };
            string[] chnUnitChar = { "", "十", "百", "千" };

            string strIns = "";
            // The digits are split into groups of 4 from the right. k is the length of the leading
            // partial group, and n is the number of groups. For example, "123456" gives k=2 and
            // n=2.
            int j = 0; int k = x.Length % 4;
            int n; if (k > 0) n = x.Length / 4 + 1; else n = x.Length / 4;

            for (int i = n; i > 0; i--)
            {
                int l = 4;
                if (i == n && k != 0) l = k;
                string strP = x.Substring(j, l);
                int n1 = strP.Length;
                for (int m = 0; m < n1; m++)
                {
                    // Each character must be a digit, or Convert throws.
                    int n2 = Convert.ToInt32(strP.Substring(m, 1));
                    if (n2 == 0)
                    {
                        // A zero is written only when a non-zero digit follows in the same group,
                        // and never twice in a row. For example, "1005" gives 一千零五.
                        if (m < n1 - 1 && Convert.ToInt32(strP.Substring(m + 1, 1)) > 0
                            && !strIns.EndsWith(chnNumChar[n2])) strIns += chnNumChar[n2];
                    }
                    else
                    {
                        // A leading "一" before "十" is dropped, so "12" reads 十二 and not 一十二.
                        if (!(n2 == 1 && (strIns.EndsWith(chnNumChar[0]) | strIns.Length == 0))
                            || !(m == n1 - 2)) strIns += chnNumChar[n2];
                        strIns += chnUnitChar[n1 - m - 1];
                    }
                }
                j += l;
                if (i < n)
                {
                    // An all-zero group after the first gets no section unit. For example, the
                    // middle group of "100000000" gets no 万.
                    if (Convert.ToInt32(strP) != 0) strIns += chnUnitSection[i - 1];
                }
                else
                {
                    // The first group always gets its section unit. Input longer than 16 digits
                    // would index past the end of chnUnitSection.
                    strIns += chnUnitSection[i - 1];
                }
            }

            return strIns;
        }

        protected static long CharToNumber(char c)
        {
            switch (c)
            {
                case '一': return 1;
                case '二': return 2;
                case '三': return 3;
                case '四': return 4;
                case '五': return 5;
                case '六': return 6;
                case '七': return 7;
                case '八': return 8;
                case '九': return 9;
                case '零': return 0;
            }
            // Unit characters and any other character give -1. ParseCnToInt adds this -1 to the
            // result, times the current unit.
            return -1;
        }

        //单位转换
        protected static long CharToUnit(char c)
        {
            switch (c)
            {
                case '十': return 10;
                case '百': return 100;
                case '千': return 1000;
                case '万': return 10000;
                case '亿': return 100000000;
            }
            // A non-unit character counts as a unit of 1, which lets digits fall through to
            // CharToNumber.
            return 1;
        }

        //转换汉字金额为数值
        public static long ParseCnToInt(string cnum)
        {
            //去除空格
            cnum = Regex.Replace(cnum, @"\s+", "");
            long unit = 1;
            long rsUnit = 1;
            long result = 0;
            // The string is scanned from right to left. unit is the largest section unit seen so
            // far (万 or 亿), and rsUnit is the place value inside the section.
            for (int i = cnum.Length - 1; i > -1; i--)
            {
                long cUnit = CharToUnit(cnum[i]);
                // A larger unit starts a new section. For example, in 三万五, 万 sets unit to 10000
                // before 三 is read.
                if (cUnit > unit)
                {
                    unit = cUnit;
                    rsUnit = 1;
                    // A leading unit with no digit counts as one of it. For example, "十五" gives
                    // 15.
                    if (i == 0)
                    {
                        result += unit * rsUnit;
                    }
                    continue;
                }
                // A smaller place unit (十, 百, 千) inside the current section sets the
                // multiplier for the digit to its left; leading, it counts as one, as in 十五万.
                if (cUnit > rsUnit)
                {
                    rsUnit = cUnit;
                    if (i == 0)
                    {
                        result += unit * rsUnit;
                    }
                    continue;
                }
                result += unit * rsUnit * CharToNumber(cnum[i]);
            }
            return result;
        }

        /// <summary>
        /// get constructors with the <paramref name="index"/>-th constructors.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        /// <param name="dicClassParas"></param>
        public void GetParameterOfConstructor(int index, object obj, out Dictionary<string, string> dicClassParas)
        {
            System.Reflection.ConstructorInfo[] constructorInfos = obj.GetType().GetConstructors();
            // This uses the index-th public constructor in reflection order, and that order is not
            // guaranteed. A bad index throws.
            System.Reflection.ConstructorInfo noArgumentConstructor = constructorInfos[index];

            dicClassParas = new Dictionary<string, string>();
            foreach (var parameter in noArgumentConstructor.GetParameters())
            {
                // Parameter names are the dictionary keys.
                dicClassParas.Add(parameter.Name, parameter.ParameterType.ToString());
            }
        }

        /// <summary>
        /// get constructors with the <paramref name="index"/>-th constructors.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        /// <param name="lstFieldName"></param>
        public void GetFieldNamesOfClass(int index, object obj, out List<string> lstFieldName)
        {
            System.Reflection.ConstructorInfo[] constructorInfos = obj.GetType().GetConstructors();
            // Despite the method name, this returns constructor parameter names, not field names.
            System.Reflection.ConstructorInfo noArgumentConstructor = constructorInfos[index];

            lstFieldName = new List<string>();
            foreach (var parameter in noArgumentConstructor.GetParameters())
            {
                lstFieldName.Add(parameter.Name);
            }
        }

        public int saveCkd1()
        {
            // This marks index 12 as "0" before saving, so the written field always holds "0".
            GlobalVar.ckd1_info[12] = "0";
            // The field order is the config format. The values are comma-joined and not escaped,
            // and the record ends with a trailing comma.
            string result = GlobalVar.USBID + "," + GlobalVar.utility.usbKey + "," + GlobalVar.utility.KEY
                + "," + GlobalVar.login_name + "," + GlobalVar.passWord
                + "," + GlobalVar.firstTwoLettersOfLabelNo
                + "," + GlobalVar.installDate
                + "," + GlobalVar.EncryptPssword
                + "," + GlobalVar.utility.H0_folder + "," + GlobalVar.utility.H1_folder + "," + GlobalVar.utility.H2_folder
                + "," + GlobalVar.ckd1_info[11] + "," + GlobalVar.ckd1_info[12] + ",";

            return this.SaveConfig(result);
        }

        /// <summary>
        /// Save the config file.
        /// </summary>
        /// <param name="configContent"></param>
        /// <returns>0 if success, -1 failure</returns>
        public int SaveConfig(string configContent)
        {
            int bBuf = 0;
            // The config is written next to the executing assembly, so that folder must be
            // writable.
            string assemblyFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string destPath = Path.GetDirectoryName(assemblyFile);

            bBuf = SaveSnList(destPath, configContent);

            return bBuf;
        }

        /// <summary>
        /// Save the sn.
        /// </summary>
        /// <returns>0 if success, -1 failure</returns>
        private int SaveSnList(string destPath, string sn)
        {
            // The text is stored as raw UTF-16 bytes from GetBytes, so a reader must decode it the
            // same way after decrypting.
            byte[] Data = GlobalVar.utility.GetBytes(sn);
            string[] dstFileList = new String[3];

            // Three names are built, but only ckd1 is written below.
            dstFileList[0] = destPath + "\\ckd1";
            dstFileList[1] = destPath + "\\ckd2";
            dstFileList[2] = destPath + "\\ckd3";

            // ckd1 saved firstly.
            byte[] key = Encoding.UTF8.GetBytes(GlobalVar.EncryptPssword1);
            // The AES key is the UTF-8 bytes of the password field, used as they are.
            byte[] dataEncrpted = AES.AES.AES_Encrypt(Data, key);

            // FOR AES.
            if (!AES.AES.SaveBytes<byte>(dstFileList[0], dataEncrpted))
            {
                return -1;
            }
            else return 0;
        }

        #endregion Methods
    }
}
