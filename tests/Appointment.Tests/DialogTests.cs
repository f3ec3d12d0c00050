using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ELRORENForm;
using UTILITY;
using Xunit;

namespace Appointment.Tests
{
    /// <summary>
    /// Each test starts from LoggedIn, so it gets a new, empty database. The dialogs are driven by
    /// calling their private handlers through reflection.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The grid column of a day: Monday 1 ... Sunday 7.
        /// </summary>
        static int ColumnOf(DateTime d)
        {
            // DayOfWeek counts Sunday as 0, so Sunday moves to 7. Columns 1 to 7 then run Monday
            // to Sunday, and column 0 holds the times; a Wednesday gives 3.
            return d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek;
        }

        /// <summary>
        /// Makes a new customer and books them at when, written as "yyyy/MM/dd hh:mm AM|PM".
        /// Returns the customer id.
        /// </summary>
        static long Book(string first, string last, string when)
        {
            long id = sqlite_utility.insertCustInfo_dapper(new CustInfo(0, first, last, "", "", "555-0100"));
            sqlite_utility.updateAppt(new Appt { Cust_id = id, Appt_date = when });
            return id;
        }

        [Fact]
        public void MakeAppt_shows_bookings_of_the_week_under_Monday_to_Sunday_headers()
        {
            TestSupport.LoggedIn();
            // Today is always in the current week and in the month calendar 1 shows.
            DateTime today = DateTime.Today;
            long ann = Book("Ann", "Lee", today.ToString("yyyy/MM/dd") + " 09:00 AM");
            Book("Bob", "", today.ToString("yyyy/MM/dd") + " 12:30 PM");

            // Under a culture with other day names and AM/PM designators, as on a Chinese system.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The bookings are made first, so their stored text keeps the English AM/PM. The form
            // has to read and show that text whatever the culture is. The finally restores the
            // culture for the tests that run after this one.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            try
            {
                using (frm_MakeAppt f = TestSupport.Shown(new frm_MakeAppt()))
                {
                    Appt appt;
                    sqlite_utility.GetApptByCust(ann, out appt);
                    // Showing the form under zh-CN must leave the stored text exactly as it was
                    // written.
                    Assert.Equal(today.ToString("yyyy/MM/dd") + " 09:00 AM", appt.Appt_date);
                    DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
                    int col = ColumnOf(today);
                    // Row 2 is 09:00 AM, and each later row adds half an hour. 12:30 PM is 7
                    // half-hours later, so it lands in row 9.
                    Assert.Equal("Ann Lee", grid.Rows[2].Cells[col].Value);
                    Assert.Equal("12:30 PM", grid.Rows[9].Cells[0].Value);
                    Assert.Equal("Bob", grid.Rows[9].Cells[col].Value);

                    // Column 1 is Monday, so going back col - 1 days reaches it. A Sunday (col 7)
                    // goes back 6 days.
                    DateTime monday = today.AddDays(1 - col);
                    string[] days = { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
                    for (int i = 1; i <= 7; i++)
                        Assert.Equal(monday.AddDays(i - 1).ToString("yyyy/MM/dd") + " \n" + days[i - 1], grid.Columns[i].HeaderText);
                    f.Close();
                }
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Double_clicking_a_free_slot_books_a_new_customer_there()
        {
            TestSupport.LoggedIn();
            DateTime today = DateTime.Today;
            using (frm_MakeAppt f = TestSupport.Shown(new frm_MakeAppt()))
            {
                DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
                int col = ColumnOf(today), row = 14; // 03:00 PM
                grid.ClearSelection();
                // The current cell, the selection and the event args all point at the same slot,
                // whichever one the handler reads.
                grid.CurrentCell = grid.Rows[row].Cells[col];
                grid.Rows[row].Cells[col].Selected = true;

                MethodInfo dbl = typeof(frm_MakeAppt).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // The double-click opens the new-customer dialog modally. The handle fills it in
                // and confirms it while the handler waits.
                var messages = TestSupport.Run(() => dbl.Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(col, row) }), d =>
                {
                    TestSupport.Get<TextBox>(d, "txt_first").Text = "Carl";
                    TestSupport.Get<TextBox>(d, "txt_last").Text = "Wu";
                    TestSupport.Call(d, "button1_Click");
                });

                Assert.Empty(messages);
                Assert.Equal("Carl Wu", grid.Rows[row].Cells[col].Value);
                var carl = new System.Collections.Generic.List<CustInfo>();
                sqlite_utility.getCustList_dapper("SELECT * FROM cust_info WHERE first_name = 'Carl'", ref carl);
                Appt appt;
                // The count must be 1: the new customer holds exactly one appointment.
                Assert.Equal(1, sqlite_utility.GetApptByCust(Assert.Single(carl).cust_id, out appt));
                Assert.Equal(today.ToString("yyyy/MM/dd") + " 03:00 PM", appt.Appt_date);
                f.Close();
            }
        }

        /// <summary>
        /// Shows the week of day, as a click on it in calendar k does.
        /// </summary>
        static void Pick(frm_MakeAppt f, int k, DateTime day)
        {
            MonthCalendar cal = TestSupport.Get<MonthCalendar>(f, "monthCalendar" + k);
            // SetDate does not raise DateSelected, so the handler is invoked here with a one-day
            // range.
            cal.SetDate(day);
            typeof(frm_MakeAppt).GetMethod("monthCalendar" + k + "_DateSelected", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { cal, new DateRangeEventArgs(day, day) });
        }

        /// <summary>
        /// Double-clicks a slot; the booking dialog goes to book, message boxes get answer.
        /// </summary>
        static List<string> DoubleClick(frm_MakeAppt f, int col, int row, Action<Form> book = null, DialogResult answer = DialogResult.OK)
        {
            DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.Rows[row].Cells[col].Selected = true;
            MethodInfo dbl = typeof(frm_MakeAppt).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            return TestSupport.Run(() => dbl.Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(col, row) }), book, answer);
        }

        [Fact]
        public void A_moved_booking_leaves_its_old_slot_to_the_next_customer()
        {
            TestSupport.LoggedIn();
            // A coming week inside one month, so its calendar shows all of it.
            DateTime monday = DateTime.Today.AddDays(8 - ColumnOf(DateTime.Today));
            while (monday.Month != monday.AddDays(6).Month) monday = monday.AddDays(7);
            // Calendars are numbered from 1 for this month. Going from December to January gives
            // 12 + 1 - 12 + 1 = 2.
            int k = (monday.Year - DateTime.Today.Year) * 12 + monday.Month - DateTime.Today.Month + 1;
            long alice = Book("Alice", "Wong", monday.ToString("yyyy/MM/dd") + " 09:00 AM");
            using (frm_MakeAppt f = TestSupport.Shown(new frm_MakeAppt()))
            {
                Pick(f, k, monday);
                // With f.cust set, a double-click on a slot moves that customer there. Friday, row
                // 12, is 02:00 PM.
                f.cust = sqlite_utility.GetCustById(alice);
                DoubleClick(f, 5, 12, d => TestSupport.Call(d, "button1_Click"));
                // Cleared so that the next double-click opens the new-customer dialog, and Dan
                // takes the slot Alice left.
                f.cust = null;
                DoubleClick(f, 1, 2, d =>
                {
                    TestSupport.Get<TextBox>(d, "txt_first").Text = "Dan";
                    TestSupport.Call(d, "button1_Click");
                });

                // A double-click on a taken slot asks a question naming its customer. Yes removes
                // Dan's booking, so Alice keeps Friday and Monday ends up empty.
                var messages = DoubleClick(f, 1, 2, null, DialogResult.Yes);
                Assert.Contains(" Dan", Assert.Single(messages));
                Appt appt;
                Assert.Equal(1, sqlite_utility.GetApptByCust(alice, out appt));
                Assert.Equal(monday.AddDays(4).ToString("yyyy/MM/dd") + " 02:00 PM", appt.Appt_date);
                // The freed cell holds "", not null.
                Assert.Equal("", TestSupport.Get<DataGridView>(f, "dataGridView1").Rows[2].Cells[1].Value);
                Assert.Equal(0, sqlite_utility.GetAppoints(Utility.ConvertToUnixTime(monday), Utility.ConvertToUnixTime(monday.AddHours(23)), new List<Appt>()));
                f.Close();
            }
        }

        [Fact]
        public void A_week_across_a_month_end_shows_the_bookings_of_both_months()
        {
            TestSupport.LoggedIn();
            // The first month end from this month on that falls before a Sunday, so its week
            // goes on into the next month; calendar k shows that month, k + 1 the next.
            int k = 1;
            // The first of the month, plus one month, minus one day, is this month's last day.
            DateTime last = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            // A month ending on Sunday closes its week, so the next month's end is used instead.
            // That month is shown by calendar 2.
            if (last.DayOfWeek == DayOfWeek.Sunday) { last = last.AddDays(1).AddMonths(1).AddDays(-1); k = 2; }
            Book("Dan", "", last.ToString("yyyy/MM/dd") + " 09:00 AM");
            Book("Eve", "", last.AddDays(1).ToString("yyyy/MM/dd") + " 10:00 AM");
            using (frm_MakeAppt f = TestSupport.Shown(new frm_MakeAppt()))
            {
                DataGridView grid = TestSupport.Get<DataGridView>(f, "dataGridView1");
                // col + 1 is the day after last, the first of the next month, and it lies in the
                // same week.
                int col = ColumnOf(last);
                // Whichever month's calendar is picked, the same week must show, with Dan at 09:00
                // (row 2) and Eve at 10:00 (row 4).
                foreach (var click in new[] { Tuple.Create(k, last), Tuple.Create(k + 1, last.AddDays(1)) })
                {
                    Pick(f, click.Item1, click.Item2);
                    Assert.Equal(new object[] { "Dan", "Eve" }, new[] { grid.Rows[2].Cells[col].Value, grid.Rows[4].Cells[col + 1].Value });
                }
                f.Close();
            }
        }

        [Fact]
        public void NewCustForAppt_refuses_an_empty_name_and_makes_a_new_customer()
        {
            TestSupport.LoggedIn();
            using (frm_newCustForAppt f = TestSupport.Shown(new frm_newCustForAppt()))
            {
                // With no name typed, one message appears, no customer is made, and the dialog
                // stays open.
                var messages = TestSupport.Run(() => TestSupport.Call(f, "button1_Click"));
                Assert.Single(messages);
                Assert.Null(f.custAppt);
                Assert.True(f.Visible);

                TestSupport.Get<TextBox>(f, "txt_first").Text = "Dan";
                TestSupport.Get<TextBox>(f, "txt_last").Text = "Ho";
                TestSupport.Get<TextBox>(f, "txt_phone").Text = "555-0199";
                messages = TestSupport.Run(() => TestSupport.Call(f, "button1_Click"));
                Assert.Empty(messages);
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("Dan Ho", f.custAppt.Cust_name);
                Assert.Equal("555-0199", f.custAppt.Phone_cell);
                CustInfo c = sqlite_utility.GetCustById(f.custAppt.Cust_id);
                Assert.Equal("Dan", c.first_name);
                // A customer made here is never a vendor and has an empty company.
                Assert.Equal(0, c.isvender);
                Assert.Equal("", c.company);
                f.Close();
            }
        }

        [Fact]
        public void Changepwd_needs_the_right_old_password()
        {
            TestSupport.LoggedIn();
            using (changepwd f = TestSupport.Shown(new changepwd()))
            {
                TestSupport.Get<TextBox>(f, "txt_user").Text = "admin";
                TestSupport.Get<TextBox>(f, "txt_old").Text = "wrong";
                TestSupport.Get<TextBox>(f, "txt_new").Text = "n3w";
                TestSupport.Get<TextBox>(f, "txt_new2").Text = "n3w";
                var messages = TestSupport.Run(() => TestSupport.Call(f, "button1_Click"));
                Assert.Equal(new[] { "Wrong user name or old password." }, messages);
                // After the refusal, the empty password from LoggedIn still holds.
                Assert.NotNull(sqlite_utility.ValidUserPass("admin", ""));

                TestSupport.Get<TextBox>(f, "txt_old").Text = "";
                messages = TestSupport.Run(() => TestSupport.Call(f, "button1_Click"));
                Assert.Equal(new[] { "Password changed." }, messages);
                Assert.NotNull(sqlite_utility.ValidUserPass("admin", "n3w"));
                Assert.Null(sqlite_utility.ValidUserPass("admin", ""));

                // The login checks ValidUserPass(name, typed.Trim()): a password with surrounding
                // spaces, as old or new, logs in as typed.
                TestSupport.Get<TextBox>(f, "txt_old").Text = " n3w ";
                TestSupport.Get<TextBox>(f, "txt_new").Text = " pw 9 ";
                TestSupport.Get<TextBox>(f, "txt_new2").Text = " pw 9 ";
                // This is accepted although the stored password is "n3w", so the old password is
                // compared trimmed.
                messages = TestSupport.Run(() => TestSupport.Call(f, "button1_Click"));
                Assert.Equal(new[] { "Password changed." }, messages);
                Assert.NotNull(sqlite_utility.ValidUserPass("admin", " pw 9 ".Trim()));
                f.Close();
            }
        }

        [Fact]
        public void FrmText_gives_back_the_text_as_UTF8_and_null_when_emptied()
        {
            TestSupport.LoggedIn();
            using (frmText f = new frmText())
            {
                // Set before Shown, so Load decodes it into the box. The mixed-script text checks
                // the UTF-8 round trip both ways.
                f.X_original = Encoding.UTF8.GetBytes("旧笔记 old note");
                TestSupport.Shown(f);
                TextBox box = TestSupport.Get<TextBox>(f, "textBox1");
                Assert.Equal("旧笔记 old note", box.Text);

                box.Text = "新的记事 new note";
                TestSupport.Call(f, "button1_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(Encoding.UTF8.GetBytes("新的记事 new note"), f.X_original);

                // Empty text gives back null, not an empty array.
                box.Text = "";
                TestSupport.Call(f, "button1_Click");
                Assert.Null(f.X_original);
                f.Close();
            }
        }
    }
}
