namespace AES
{
    /// <summary>
    /// The file and AES helpers under the name the login, appt_utility and Utility call them by;
    /// each hands on to the one implementation in Utility or ELROREN.
    /// </summary>
    static class AES
    {
        public static T[] GetBytesFromFile<T>(string fullFilePath)
        {
            return UTILITY.GlobalVar.utility.GetBytesFromFile<T>(fullFilePath);
        }

        public static bool SaveBytes<T>(string FileName, T[] Data)
        {
            return UTILITY.GlobalVar.utility.SaveBytes<T>(FileName, Data);
        }

        public static byte[] AES_Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
        {
            return ELROREN.ELROREN.AES_Encrypt(bytesToBeEncrypted, passwordBytes);
        }

        public static byte[] AES_Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
        {
            return ELROREN.ELROREN.AES_Decrypt(bytesToBeDecrypted, passwordBytes);
        }
    }
}
