/*
 * Holds one record as public settable properties, with one constructor that fills most of them
 * from optional arguments, a parameterless one that fills none, and a private helper that hashes a
 * string with SHA-256.
 */
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Dapper;

namespace Appointment
{
    public class CustInfo
    {
        public long cust_id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string birthday { get; set; }
        public string insurance_num { get; set; }
        public string address { get; set; }
        public string email { get; set; }
        public string phone_cell { get; set; }
        public string ssn { get; set; }
        public decimal balance { get; set; }
        public string company { get; set; }
        public int isvender { get; set; }
        /// <summary>
        /// Sets every property except birthday, insurance_num and ssn, which stay null; omitted
        /// arguments give empty strings, a zero balance and isvender 0.
        /// </summary>
        public CustInfo(long cust_id, string first_name = ""
            , string last_name = ""
            , string company = ""
            , string address = ""
            , string phone_cell = ""
            , decimal balance = 0
            , int isvender = 0
            , string email = "")
        {
            this.cust_id = cust_id;
            this.first_name = first_name;
            this.last_name = last_name;
            this.address = address;
            this.phone_cell = phone_cell;
            this.balance = balance;
            this.company = company;
            this.isvender = isvender;
            this.email = email;
        }

        /// <summary>
        /// Leaves strings null and numbers zero, for callers that assign properties afterwards.
        /// </summary>
        public CustInfo()
        {

        }
        /// <summary>
        /// Returns the 32-byte SHA-256 digest of seed's UTF-8 bytes, so equal seeds give equal
        /// bytes; a null seed makes GetBytes throw.
        /// </summary>
        private static byte[] GetPasswordBytes(string seed)
        {
            byte[] passwordBytes = null;
            passwordBytes = Encoding.UTF8.GetBytes(seed);
            return SHA256.Create().ComputeHash(passwordBytes);
        }
    }
}
