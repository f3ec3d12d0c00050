using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Dapper;
using INVEN;
using UTILITY;
using Xunit;

namespace Appointment.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so LoggedIn runs before each one.
        /// </summary>
        public DataLayerTests()
        {
            TestSupport.LoggedIn();
        }

        static CustInfo NewCust(string first, int isvender = 0)
        {
            CustInfo c = new CustInfo(0, first, "Lee", "Acme", "1 Main St", "555-0100", 0, isvender, "a@b.com");
            c.cust_id = sqlite_utility.insertCustInfo_dapper(c);
            return c;
        }

        [Fact]
        public void A_user_is_added_once_and_found_only_with_its_password()
        {
            long id = sqlite_utility.InsertUser("mary", "pw1");
            Assert.True(id > 0);
            // A repeated name returns -2 instead of a new id. An unknown name is looked up as -1.
            Assert.Equal(-2, sqlite_utility.InsertUser("mary", "other"));
            Assert.Equal(id, sqlite_utility.GetUserIdFromName("mary"));
            Assert.Equal(id, sqlite_utility.ValidUserPass("mary", "pw1").user_id);
            Assert.Null(sqlite_utility.ValidUserPass("mary", "wrong"));
            Assert.Equal(0, sqlite_utility.UpdataUserPasswd(id, "pw2"));
            Assert.NotNull(sqlite_utility.ValidUserPass("mary", "pw2"));
            Assert.Equal(-1, sqlite_utility.GetUserIdFromName("nobody"));
        }

        [Fact]
        public void A_contact_is_listed_refused_twice_updated_and_deleted_with_its_notes()
        {
            CustInfo c = NewCust("Ann");
            List<CustInfo> lst = new List<CustInfo>();
            Assert.Equal(1, sqlite_utility.getCustList_dapper("SELECT* FROM cust_info where isvender=0 and  company like 'Ac%'", ref lst));
            Assert.Equal("Ann", lst[0].first_name);
            // existCompany returns 0 when a match exists and 1 when none does. The last argument
            // is an id left out of the search, and -1 leaves none out. The fourth argument picks
            // customers (0) or vendors (1).
            Assert.Equal(0, sqlite_utility.existCompany("Ann", "Lee", "Acme", 0, -1));
            Assert.Equal(1, sqlite_utility.existCompany("Ann", "Lee", "Acme", 0, c.cust_id));
            Assert.Equal(1, sqlite_utility.existCompany("Ann", "Lee", "Acme", 1, -1));

            c.phone_cell = "555-0199";
            Assert.Equal(0, sqlite_utility.UpdateCust_dapper(c));
            Assert.Equal("555-0199", sqlite_utility.GetCustById(c.cust_id).phone_cell);

            Assert.Equal(0, sqlite_utility.insertNotes(c.cust_id, Encoding.UTF8.GetBytes("note")));
            // Deleting the contact removes its notes as well.
            Assert.Equal(0, sqlite_utility.DeleteCust(c.cust_id));
            Assert.Null(sqlite_utility.GetCustById(c.cust_id));
            Assert.Equal(0, sqlite_utility.existNotes(c.cust_id));
        }

        [Fact]
        public void A_note_is_stored_encrypted_and_read_back()
        {
            CustInfo c = NewCust("Bob");
            byte[] note = Encoding.UTF8.GetBytes("call back on Monday 周一");
            Assert.Equal(0, sqlite_utility.existNotes(c.cust_id));
            Assert.Equal(0, sqlite_utility.insertNotes(c.cust_id, note));
            Assert.Equal(1, sqlite_utility.existNotes(c.cust_id));
            using (SQLiteConnection cn = new SQLiteConnection(sqlite_utility.strSqliteSource))
                Assert.False(note.SequenceEqual(cn.ExecuteScalar<byte[]>("SELECT notes FROM notes WHERE cust_id = @cust_id", new { c.cust_id })));
            Assert.Equal(note, sqlite_utility.getBlobNotes(c.cust_id));
            Assert.Equal(0, sqlite_utility.updateNotes(c.cust_id, Encoding.UTF8.GetBytes("done")));
            Assert.Equal("done", Encoding.UTF8.GetString(sqlite_utility.getBlobNotes(c.cust_id)));
            Assert.Equal(0, sqlite_utility.deleteNotes(c.cust_id));
            Assert.Null(sqlite_utility.getBlobNotes(c.cust_id));
        }

        [Fact]
        public void A_booking_is_moved_found_in_its_week_only_and_deleted()
        {
            CustInfo c = NewCust("Cy");
            Appt appt = new Appt { Cust_id = c.cust_id, Appt_date = "2025/04/28 09:00 AM" };
            long id = sqlite_utility.updateAppt(appt);
            appt.Appt_date = "2025/04/30 12:30 PM";
            // Saving the same booking again returns its id, so it moves the booking rather than
            // adding a second one.
            Assert.Equal(id, sqlite_utility.updateAppt(appt));

            Appt found;
            Assert.Equal(1, sqlite_utility.GetApptByCust(c.cust_id, out found));
            Assert.Equal("2025/04/30 12:30 PM", found.Appt_date);
            Assert.Equal("Cy Lee", found.Cust_name);

            // The placeholder entry must be gone afterwards, which shows GetAppoints replaces the
            // list contents instead of appending.
            List<Appt> week = new List<Appt> { new Appt() };
            long monday = Utility.ConvertToUnixTime(new DateTime(2025, 4, 28));
            Assert.Equal(1, sqlite_utility.GetAppoints(monday, Utility.ConvertToUnixTime(new DateTime(2025, 5, 4, 23, 0, 0)), week));
            Assert.Equal(id, week.Single().App_id);
            // The previous week ends one second before Monday, so the booking falls outside it.
            Assert.Equal(0, sqlite_utility.GetAppoints(monday - 7 * 86400, monday - 1, week));

            Assert.Equal(0, sqlite_utility.DeleteAppt(id));
            Assert.Equal(0, sqlite_utility.GetApptByCust(c.cust_id, out found));
            Assert.Null(found);
        }

        [Fact]
        public void Orders_move_stock_and_shipping_more_than_the_stock_is_refused()
        {
            CustInfo vendor = NewCust("Vic", 1);
            // Stock starts at 0. Receiving 10 gives 10, shipping 4 gives 6, and a later request
            // for 7 exceeds 6.
            long inv_id = sqlite_utility.insertInven(new CINVEN(0, "SKU1", 0, "pcs", "Bolt", 0, 2.5m));
            Csr_items1 line = new Csr_items1("Bolt", "pcs", 0, "SKU1", 2.5m, 10, inv_id);
            long sr_id = sqlite_utility.insertSr_dapper(new Csr(0, "2025/04/28", vendor.cust_id, 1, "in", 1), new List<Csr_items1> { line });
            Assert.True(sr_id > 0);
            CINVEN bolt;
            sqlite_utility.GetInvenBySku_dapper("SKU1", out bolt);
            Assert.Equal(10m, bolt.qty);

            line.qty = 4;
            // An empty string means every line fits the stock. Otherwise the text names the short
            // SKU.
            Assert.Equal("", sqlite_utility.CheckQty_dapper(new List<Csr_items1> { line }, false));
            sqlite_utility.insertSr_dapper(new Csr(0, "2025/04/29", vendor.cust_id, 0, "out", 1), new List<Csr_items1> { line });
            sqlite_utility.GetInvenBySku_dapper("SKU1", out bolt);
            Assert.Equal(6m, bolt.qty);

            line.qty = 7;
            Assert.Contains("SKU1", sqlite_utility.CheckQty_dapper(new List<Csr_items1> { line }, false));

            using (SQLiteConnection cn = new SQLiteConnection(sqlite_utility.strSqliteSource))
            {
                // The history view shows the company, not the contact's name.
                var rows = cn.Query<(string company, string date, string descript, long qty, long isReceiving)>("SELECT company, date, descript, qty, isReceiving FROM view_srHistory WHERE sr_id = @sr_id", new { sr_id }).ToList();
                Assert.Equal(("Acme", "2025/04/28", "Bolt", 10L, 1L), rows.Single());
            }

            Csr csr = new Csr();
            // Returns the company and fills csr with the contact's order. A contact without orders
            // gives "".
            Assert.Equal("Acme", sqlite_utility.GetSrByCustID_dapper(vendor.cust_id, ref csr));
            Assert.Equal(sr_id, csr.sr_id);
            Assert.Equal("", sqlite_utility.GetSrByCustID_dapper(NewCust("Zed").cust_id, ref csr));
        }
    }
}
