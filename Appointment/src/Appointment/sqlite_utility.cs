using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dapper;
using INVEN;
using UTILITY;

namespace Appointment
{
    /// <summary>
    /// The program's database work, on the SQLite file that strSqliteSource names. Each method
    /// returns the codes its callers test; -1 (or null) means the database failed.
    /// </summary>
    static class sqlite_utility
    {
        public static string strSqliteSource = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appointment.db");

        /// <summary>
        /// A contact's name (alias c for cust_info), and its company or that name where it has none.
        /// </summary>
        const string custName = "trim(ifnull(c.first_name, '') || ' ' || ifnull(c.last_name, ''))";
        const string companyOrName = "coalesce(nullif(trim(c.company), ''), " + custName + ")";

        const string apptSelect = "SELECT a.app_id, a.cust_id, " + custName + ", ifnull(c.phone_cell, ''), a.appt_time FROM appt a LEFT JOIN cust_info c ON c.cust_id = a.cust_id ";

        /// <summary>
        /// Opens the database; a new, empty file first gets the tables of schema.sql.
        /// </summary>
        static SQLiteConnection Open()
        {
            SQLiteConnection cn = new SQLiteConnection(strSqliteSource);
            cn.Open();
            if (cn.ExecuteScalar<long>("SELECT count(*) FROM sqlite_master") == 0)
                cn.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            return cn;
        }

        static Appt ToAppt((long app_id, long cust_id, string name, string phone, long appt_time) r)
        {
            // The key frm_MakeAppt.GetStrAppt builds: the culture's date, the time in English.
            DateTime t = Utility.UnixTimeToDateTime(r.appt_time);
            return new Appt { App_id = r.app_id, Cust_id = r.cust_id, Cust_name = r.name, Phone_cell = r.phone, Appt_date = t.ToString("yyyy/MM/dd ") + t.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture) };
        }

        public static int getSettingValue(Dictionary<string, string> dicSettings)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    var rows = cn.Query<(string name, string value)>("SELECT name, value FROM settings").ToList();
                    foreach (var row in rows) dicSettings[row.name] = row.value;
                    return rows.Count;
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// The new user's id, -2 when the name exists, -1 on error.
        /// </summary>
        public static long InsertUser(string user_name, string passwd)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    if (cn.ExecuteScalar<long>("SELECT count(*) FROM users WHERE user_name = @user_name", new { user_name }) > 0) return -2;
                    return cn.ExecuteScalar<long>("INSERT INTO users (user_name, passwd) VALUES (@user_name, @passwd); SELECT last_insert_rowid();", new { user_name, passwd });
                }
            }
            catch { return -1; }
        }

        public static long GetUserIdFromName(string user_name)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long?>("SELECT user_id FROM users WHERE user_name = @user_name", new { user_name }) ?? -1;
            }
            catch { return -1; }
        }

        public static int UpdataUserPasswd(long user_id, string passwd)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("UPDATE users SET passwd = @passwd WHERE user_id = @user_id", new { user_id, passwd }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The user with this name and password, else null.
        /// </summary>
        public static users ValidUserPass(string user_name, string passwd)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.QueryFirstOrDefault<users>("SELECT * FROM users WHERE user_name = @user_name AND passwd = @passwd", new { user_name, passwd });
            }
            catch { return null; }
        }

        /// <summary>
        /// Runs the caller's query and adds its rows to lstCust: the row count, or -1.
        /// </summary>
        public static int getCustList_dapper(string strQuery, ref List<CustInfo> lstCust)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    lstCust.AddRange(cn.Query<CustInfo>(strQuery));
                    return lstCust.Count;
                }
            }
            catch { return -1; }
        }

        public static CustInfo GetCustById(long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.QueryFirstOrDefault<CustInfo>("SELECT * FROM cust_info WHERE cust_id = @cust_id", new { cust_id });
            }
            catch { return null; }
        }

        /// <summary>
        /// 0 when a contact other than cust_id (-1 excludes none) has these four values, 1 when
        /// none has, -1 on error.
        /// </summary>
        public static int existCompany(string first_name, string last_name, string company, int isvender, long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long>("SELECT count(*) FROM cust_info WHERE first_name = @first_name AND last_name = @last_name AND company = @company AND isvender = @isvender AND cust_id <> @cust_id",
                        new { first_name, last_name, company, isvender, cust_id }) > 0 ? 0 : 1;
            }
            catch { return -1; }
        }

        public static long insertCustInfo_dapper(CustInfo cust)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long>("INSERT INTO cust_info (first_name, last_name, address, email, phone_cell, balance, company, isvender) VALUES (@first_name, @last_name, @address, @email, @phone_cell, @balance, @company, @isvender); SELECT last_insert_rowid();", cust);
            }
            catch { return -1; }
        }

        public static int UpdateCust_dapper(CustInfo cust)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("UPDATE cust_info SET first_name = @first_name, last_name = @last_name, address = @address, email = @email, phone_cell = @phone_cell, company = @company, isvender = @isvender WHERE cust_id = @cust_id", cust) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Deletes the contact with its notes, images and booking.
        /// </summary>
        public static int DeleteCust(long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                using (SQLiteTransaction tr = cn.BeginTransaction())
                {
                    cn.Execute("DELETE FROM notes WHERE cust_id = @cust_id; DELETE FROM images WHERE cust_id = @cust_id; DELETE FROM appt WHERE cust_id = @cust_id; DELETE FROM cust_info WHERE cust_id = @cust_id;", new { cust_id }, tr);
                    tr.Commit();
                    return 0;
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// 1 when the contact has a note, 0 when not, -1 on error.
        /// </summary>
        public static int existNotes(long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long>("SELECT count(*) FROM notes WHERE cust_id = @cust_id", new { cust_id }) > 0 ? 1 : 0;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Notes are stored encrypted with appt_utility.Encrypt_one.
        /// </summary>
        public static int insertNotes(long cust_id, byte[] notes)
        {
            return SaveNotes("INSERT INTO notes (cust_id, notes) VALUES (@cust_id, @notes)", cust_id, notes);
        }

        public static int updateNotes(long cust_id, byte[] notes)
        {
            return SaveNotes("UPDATE notes SET notes = @notes WHERE cust_id = @cust_id", cust_id, notes);
        }

        static int SaveNotes(string sql, long cust_id, byte[] plain)
        {
            try
            {
                byte[] notes;
                appt_utility.Encrypt_one(plain, out notes);
                using (SQLiteConnection cn = Open())
                    return cn.Execute(sql, new { cust_id, notes }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        public static int deleteNotes(long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("DELETE FROM notes WHERE cust_id = @cust_id", new { cust_id }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The contact's note, decrypted; null when there is none or it cannot be read.
        /// </summary>
        public static byte[] getBlobNotes(long cust_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    byte[] stored = cn.ExecuteScalar<byte[]>("SELECT notes FROM notes WHERE cust_id = @cust_id", new { cust_id });
                    if (stored == null) return null;
                    byte[] notes;
                    appt_utility.Decrypt(stored, out notes);
                    return notes;
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// Fills images with the contact's scanned documents, decrypted, by image_id: the count,
        /// or -1.
        /// </summary>
        public static int getImages(long cust_id, Dictionary<long, byte[]> images)
        {
            try
            {
                images.Clear();
                using (SQLiteConnection cn = Open())
                    foreach (var row in cn.Query<(long image_id, byte[] image)>("SELECT image_id, image FROM images WHERE cust_id = @cust_id ORDER BY image_id", new { cust_id }))
                    {
                        byte[] image;
                        appt_utility.Decrypt(row.image, out image);
                        images.Add(row.image_id, image);
                    }
                return images.Count;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The new image's id, or -1. Images are stored encrypted like notes.
        /// </summary>
        public static long insertImage(long cust_id, byte[] plain)
        {
            try
            {
                byte[] image;
                appt_utility.Encrypt_one(plain, out image);
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long>("INSERT INTO images (cust_id, image) VALUES (@cust_id, @image); SELECT last_insert_rowid();", new { cust_id, image });
            }
            catch { return -1; }
        }

        public static int deleteImage(long image_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("DELETE FROM images WHERE image_id = @image_id", new { image_id }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// When the contact has an order, csr gets one of them and its company (its name where it
        /// has no company) is returned; otherwise "".
        /// </summary>
        public static string GetSrByCustID_dapper(long cust_id, ref Csr csr)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    Csr found = cn.QueryFirstOrDefault<Csr>("SELECT * FROM sr WHERE cust_id = @cust_id ORDER BY sr_id", new { cust_id });
                    if (found == null) return "";
                    csr = found;
                    return cn.ExecuteScalar<string>("SELECT " + companyOrName + " FROM cust_info c WHERE cust_id = @cust_id", new { cust_id }) ?? "";
                }
            }
            catch { return ""; }
        }

        /// <summary>
        /// 1 and the contact's booking, 0 when it has none, -1 on error.
        /// </summary>
        public static int GetApptByCust(long cust_id, out Appt appt)
        {
            appt = null;
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    var rows = cn.Query<(long, long, string, string, long)>(apptSelect + "WHERE a.cust_id = @cust_id", new { cust_id }).ToList();
                    if (rows.Count == 0) return 0;
                    appt = ToAppt(rows[0]);
                    return 1;
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// A contact has one booking: it is moved to appt.Appt_date when it exists, else made.
        /// Returns the booking's id, or -1.
        /// </summary>
        public static long updateAppt(Appt appt)
        {
            try
            {
                long appt_time = Utility.ConvertToUnixTime(Convert.ToDateTime(appt.Appt_date));
                using (SQLiteConnection cn = Open())
                {
                    long? app_id = cn.ExecuteScalar<long?>("SELECT app_id FROM appt WHERE cust_id = @Cust_id", appt);
                    if (app_id == null)
                        return cn.ExecuteScalar<long>("INSERT INTO appt (cust_id, appt_time) VALUES (@cust_id, @appt_time); SELECT last_insert_rowid();", new { cust_id = appt.Cust_id, appt_time });
                    cn.Execute("UPDATE appt SET appt_time = @appt_time WHERE app_id = @app_id", new { app_id, appt_time });
                    return app_id.Value;
                }
            }
            catch { return -1; }
        }

        public static int DeleteAppt(long app_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("DELETE FROM appt WHERE app_id = @app_id", new { app_id }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Replaces lstAppt's content with the bookings from start to end (Unix times, both
        /// included): the count, or -1.
        /// </summary>
        public static int GetAppoints(long start, long end, List<Appt> lstAppt)
        {
            lstAppt.Clear();
            try
            {
                using (SQLiteConnection cn = Open())
                    lstAppt.AddRange(cn.Query<(long, long, string, string, long)>(apptSelect + "WHERE a.appt_time BETWEEN @start AND @end ORDER BY a.appt_time", new { start, end }).Select(ToAppt));
                return lstAppt.Count;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Replaces lstItemInfo's content with the product groups: the count, or -1.
        /// </summary>
        public static int PopulateTreeView(List<ItemInfo> lstItemInfo)
        {
            lstItemInfo.Clear();
            try
            {
                using (SQLiteConnection cn = Open())
                    lstItemInfo.AddRange(cn.Query<ItemInfo>("SELECT node_id, parent_id, descript FROM inven_node ORDER BY node_id"));
                return lstItemInfo.Count;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The new group's id, or -1.
        /// </summary>
        public static long insertNode(string descript, long parent_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.ExecuteScalar<long>("INSERT INTO inven_node (parent_id, descript) VALUES (@parent_id, @descript); SELECT last_insert_rowid();", new { parent_id, descript });
            }
            catch { return -1; }
        }

        /// <summary>
        /// Replaces lstInven's content with the group's products: the count, or -1.
        /// </summary>
        public static int GetInvenByNode(long node_id, List<CINVEN> lstInven)
        {
            lstInven.Clear();
            try
            {
                using (SQLiteConnection cn = Open())
                    lstInven.AddRange(cn.Query<CINVEN>("SELECT * FROM inven WHERE node_id = @node_id ORDER BY sku", new { node_id }));
                return lstInven.Count;
            }
            catch { return -1; }
        }

        /// <summary>
        /// 0 and the product with this sku, else -1.
        /// </summary>
        public static int GetInvenBySku_dapper(string sku, out CINVEN cinven)
        {
            cinven = null;
            try
            {
                using (SQLiteConnection cn = Open())
                    cinven = cn.QueryFirstOrDefault<CINVEN>("SELECT * FROM inven WHERE sku = @sku", new { sku });
                return cinven == null ? -1 : 0;
            }
            catch { return -1; }
        }

        /// <summary>
        /// The new product's id, -2 when the sku is taken, -1 on error.
        /// </summary>
        public static long insertInven(CINVEN cinven)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    if (cn.ExecuteScalar<long>("SELECT count(*) FROM inven WHERE sku = @sku", cinven) > 0) return -2;
                    return cn.ExecuteScalar<long>("INSERT INTO inven (sku, node_id, descript, price, unit, qty) VALUES (@sku, @node_id, @descript, @price, @unit, @qty); SELECT last_insert_rowid();", cinven);
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// Writes the product's sku, name, unit, price and group, not its stock: 0, -2 when
        /// another product has the sku, -1 on error.
        /// </summary>
        public static int updateInven(CINVEN cinven)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    if (cn.ExecuteScalar<long>("SELECT count(*) FROM inven WHERE sku = @sku AND inv_id <> @inv_id", cinven) > 0) return -2;
                    return cn.Execute("UPDATE inven SET sku = @sku, node_id = @node_id, descript = @descript, price = @price, unit = @unit WHERE inv_id = @inv_id", cinven) == 1 ? 0 : -1;
                }
            }
            catch { return -1; }
        }

        public static int deleteInven(long inv_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Execute("DELETE FROM inven WHERE inv_id = @inv_id", new { inv_id }) == 1 ? 0 : -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// "" when every line's qty is in stock, else a message naming the short products.
        /// </summary>
        public static string CheckQty_dapper(List<Csr_items1> lstItems, bool isEdit)
        {
            string s = "";
            try
            {
                using (SQLiteConnection cn = Open())
                    foreach (Csr_items1 item in lstItems)
                    {
                        decimal stock = cn.ExecuteScalar<decimal?>("SELECT qty FROM inven WHERE inv_id = @inv_id", item) ?? 0;
                        if (item.qty > stock) s += "\n" + item.sku + " " + item.descript + ": " + stock;
                    }
            }
            catch (Exception ex) { return ex.Message; }
            if (s == "") return "";
            return (GlobalVar.lanGuage == 1 ? "库存不足：" : "Not enough stock:") + s;
        }

        /// <summary>
        /// Stores the order and its lines in one transaction; receiving (1) raises each product's
        /// stock by the line's qty, shipping (0) and stock loss (2) lower it. The new sr_id, or -1.
        /// </summary>
        public static long insertSr_dapper(Csr csr, List<Csr_items1> lstItems)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                using (SQLiteTransaction tr = cn.BeginTransaction())
                {
                    long sr_id = cn.ExecuteScalar<long>("INSERT INTO sr (sr_date, cust_id, isReceiving, descript, user_id) VALUES (@sr_date, @cust_id, @isReceiving, @descript, @user_id); SELECT last_insert_rowid();", csr, tr);
                    foreach (Csr_items1 item in lstItems)
                    {
                        cn.Execute("INSERT INTO sr_items (sr_id, inv_id, sku, price, qty, amout) VALUES (@sr_id, @inv_id, @sku, @price, @qty, @amout)",
                            new { sr_id, item.inv_id, item.sku, item.price, item.qty, amout = item.qty * item.price }, tr);
                        cn.Execute("UPDATE inven SET qty = qty + @change WHERE inv_id = @inv_id", new { item.inv_id, change = csr.isReceiving == 1 ? item.qty : -item.qty }, tr);
                    }
                    tr.Commit();
                    return sr_id;
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// The order's lines with their products' names and units, or null.
        /// </summary>
        public static List<Csr_items1> GetSrItems_dapper(long sr_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                    return cn.Query<Csr_items1>("SELECT i.*, v.descript, v.unit FROM sr_items i LEFT JOIN inven v ON v.inv_id = i.inv_id WHERE i.sr_id = @sr_id ORDER BY i.sr_items_id", new { sr_id }).ToList();
            }
            catch { return null; }
        }

        /// <summary>
        /// Deletes the order and its lines and takes back their stock change: 0, or -1.
        /// </summary>
        public static int DeleteSr_dapper(long sr_id)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                using (SQLiteTransaction tr = cn.BeginTransaction())
                {
                    cn.Execute("UPDATE inven SET qty = qty - (SELECT sum(CASE s.isReceiving WHEN 1 THEN i.qty ELSE -i.qty END) FROM sr_items i JOIN sr s ON s.sr_id = i.sr_id WHERE i.sr_id = @sr_id AND i.inv_id = inven.inv_id) WHERE inv_id IN (SELECT inv_id FROM sr_items WHERE sr_id = @sr_id)", new { sr_id }, tr);
                    cn.Execute("DELETE FROM sr_items WHERE sr_id = @sr_id", new { sr_id }, tr);
                    int n = cn.Execute("DELETE FROM sr WHERE sr_id = @sr_id", new { sr_id }, tr);
                    tr.Commit();
                    return n == 1 ? 0 : -1;
                }
            }
            catch { return -1; }
        }

        /// <summary>
        /// The contact's orders: sr_id, sr_date, isReceiving, descript and amount (sum of qty *
        /// price), or null.
        /// </summary>
        public static DataTable GetSrAmountByCust(long cust_id)
        {
            return Table("SELECT s.sr_id, s.sr_date, s.isReceiving, s.descript, total(i.qty * i.price) AS amount FROM sr s LEFT JOIN sr_items i ON i.sr_id = s.sr_id WHERE s.cust_id = @cust_id GROUP BY s.sr_id ORDER BY s.sr_date, s.sr_id", new { cust_id });
        }

        /// <summary>
        /// One row a contact and order kind: company, isReceiving, orders (count) and amount, or
        /// null.
        /// </summary>
        public static DataTable GetSrSummary()
        {
            return Table("SELECT " + companyOrName + " AS company, s.isReceiving, count(DISTINCT s.sr_id) AS orders, total(i.qty * i.price) AS amount FROM sr s LEFT JOIN cust_info c ON c.cust_id = s.cust_id LEFT JOIN sr_items i ON i.sr_id = s.sr_id GROUP BY s.cust_id, s.isReceiving ORDER BY company, s.isReceiving", null);
        }

        static DataTable Table(string sql, object param)
        {
            try
            {
                using (SQLiteConnection cn = Open())
                {
                    DataTable dt = new DataTable();
                    dt.Load(cn.ExecuteReader(sql, param));
                    return dt;
                }
            }
            catch { return null; }
        }
    }
}
