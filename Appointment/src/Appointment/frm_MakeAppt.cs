/*
 * Books half-hour appointment slots on a weekly grid whose week is picked from five month
 * calendars. On load, the form fills 19 time rows and gives the calendars five consecutive months,
 * starting with the current one. It records those months in lstCalendarInfo and shows the current
 * week. Selecting a date goes through doCalenderSelect, which may pass the selection to a
 * neighbouring calendar, fills lstDt with the Monday-to-Sunday dates, rewrites the headers and
 * reloads bookings from sqlite_utility into lstAppt and the grid. Double-clicking a cell from
 * today on calls mkAppt, which either shows and optionally deletes the booking there, or books a
 * contact into the free slot and clears that contact's previous cell when it is in the shown week.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using UTILITY;

namespace Appointment
{
    public partial class frm_MakeAppt : Form
    {
        /// <summary>
        /// Passed on to frm_newCustForAppt whenever a free slot is booked.
        /// </summary>
        public CustInfo cust;
        /// <summary>
        /// Number of the calendar being handled, 1 to 5, taken from the last character of its Name;
        /// minus 1 it indexes lstCalendarInfo.
        /// </summary>
        private int currentCalendarIndex = 0;
        /// <summary>
        /// The seven dates, Monday first, of the week in the grid; entry i belongs to grid column i
        /// + 1. It is empty until the first week is shown, which the double-click handler checks.
        /// </summary>
        private List<DateTime> lstDt = new List<DateTime>();
        /// <summary>
        /// Slot labels, one per grid row, filled once in Load.
        /// </summary>
        private List<string> lstTime = new List<string>();
        /// <summary>
        /// Day names for the column headers; Load replaces them for the chosen language.
        /// </summary>
        private List<string> lstW = new List<string>() { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
        private List<string> lstW_en;
        /// <summary>
        /// Bookings of the shown week as loaded by populateAppt, then kept in step with the yellow
        /// cells by the booking and delete paths; lookups compare Appt_date with the GetStrAppt
        /// key.
        /// </summary>
        private List<Appt> lstAppt = new List<Appt>();
        /// <summary>
        /// Calendar whose DateSelected handler ran last; mkAppt compares its selection with a moved
        /// booking's old date and gives it focus afterwards.
        /// </summary>
        private MonthCalendar currentCalendar;
        /// <summary>
        /// Shared message texts, reassigned by each handler for the current language just before
        /// use; with a language other than 0 or 1 they keep whatever was set last, at first empty
        /// strings.
        /// </summary>
        string e1 = "";
        string e2 = "";
        string e3 = "";
        string e4 = "";
        string e5 = "";
        string e6 = "";
        /// <summary>
        /// One entry per calendar, in calendar order, holding the year and month that calendar is
        /// meant to show.
        /// </summary>
        List<calendarInfo> lstCalendarInfo = new List<calendarInfo>();
        public frm_MakeAppt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Remembers this calendar as current, then lets doCalenderSelect show the week of the
        /// picked date.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            currentCalendar = monthCalendar1;
            doCalenderSelect((MonthCalendar)sender);
        }

        /// <summary>
        /// Shows the week around the selection end of the given calendar. The month key year * 12 +
        /// month compares the picked date with the calendar's own month: March 2024 gives 24291 and
        /// a trailing 2 April gives 24292, so calendar 1 resets to 1 March, turns gray, and
        /// calendar 2 shows the week instead.
        /// </summary>
        private void doCalenderSelect(MonthCalendar monthCalendar)
        {
            setCalenderBackColor();
            monthCalendar.BackColor = SystemColors.Window;
            currentCalendarIndex = Convert.ToInt32(monthCalendar.Name.Substring(monthCalendar.Name.Length - 1, 1));
            int thisMonth = lstCalendarInfo[currentCalendarIndex - 1].thisMonth;
            int thisYear = lstCalendarInfo[currentCalendarIndex - 1].thisYear;
            DateTime end = monthCalendar.SelectionRange.End;
            int endMonthKey = end.Year * 12 + end.Month;
            int thisMonthKey = thisYear * 12 + thisMonth;
            // A date after the calendar's month came from its trailing days, so the right-hand
            // neighbour takes over; calendar 5 has no case here and keeps the date itself.
            if (endMonthKey > thisMonthKey)
            {
                monthCalendar.SelectionStart = new DateTime(thisYear, thisMonth, 1);
                monthCalendar.SelectionEnd = new DateTime(thisYear, thisMonth, 1);
                monthCalendar.BackColor = SystemColors.InactiveCaption;
                switch (currentCalendarIndex)
                {
                    case 1:
                        monthCalendar = monthCalendar2;
                        break;
                    case 2:
                        monthCalendar = monthCalendar3;
                        break;
                    case 3:
                        monthCalendar = monthCalendar4;
                        break;
                    case 4:
                        monthCalendar = monthCalendar5;
                        break;
                }
            }
            else if (endMonthKey < thisMonthKey)
            {
                monthCalendar.SelectionStart = new DateTime(thisYear, thisMonth, 1);
                monthCalendar.SelectionEnd = new DateTime(thisYear, thisMonth, 1);
                monthCalendar.BackColor = SystemColors.InactiveCaption;
                switch (currentCalendarIndex)
                {
                    case 2:
                        monthCalendar = monthCalendar1;
                        break;
                    case 3:
                        monthCalendar = monthCalendar2;
                        break;
                    case 4:
                        monthCalendar = monthCalendar3;
                        break;
                    case 5:
                        monthCalendar = monthCalendar4;
                        break;
                }
            }
            // end is still the date first picked, so the target calendar highlights that date's
            // week cut to end's month, while lstDt gets all seven days: 31 Jan 2024 highlights 29
            // to 31 Jan, but the grid shows 29 Jan to 4 Feb.
            monthCalendar.SelectionStart = getFirstOfWeek(end);
            monthCalendar.SelectionEnd = getLastOfWeek(end);
            monthCalendar.BackColor = Color.White;
            // GetDateOfWeek appends, so the list is emptied first.
            lstDt.Clear();
            GetDateOfWeek(monthCalendar.SelectionRange.End, lstDt);
            // populateAppt loads the bookings of the whole shown week, lstDt.
            populateAppt(monthCalendar);
        }

        /// <summary>
        /// Returns the 1st of the month after startDate and drops the time of day; December rolls
        /// into January of the next year, so 15 Dec 2024 gives 1 Jan 2025.
        /// </summary>
        public DateTime GetFirstDayOfNextMonth(DateTime startDate)
        {
            if (startDate.Month == 12)
            {
                startDate = new DateTime(startDate.Year + 1, 1, 1);
            }
            else
            {
                startDate = new DateTime(startDate.Year, startDate.Month + 1, 1);
            }
            return startDate;
        }
        /// <summary>
        /// Sets up the grid, the language texts, the slot rows and the five calendars, then shows
        /// the current week. The lstCalendarInfo entries must exist before doCalenderSelect runs,
        /// because it reads them.
        /// </summary>
        private void frm_MakeAppt_Load(object sender, EventArgs e)
        {
            currentCalendar = monthCalendar1;
            // The time column gets 80 pixels, and the seven day columns share the rest less 84 by
            // integer division: a 1430-wide grid gives (1430 - 84) / 7 = 192 each.
            dataGridView1.Columns[0].Width = 80;
            for (int i = 1; i < 8; i++)
            {
                dataGridView1.Columns[i].Width = (dataGridView1.Width - 84) / 7;
            }

            // Language 0 keeps English, 1 switches day names, title, button and menu captions to
            // Chinese, and any other value keeps the initial texts.
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    lstW = new List<string>() { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
                    break;
                case 1:
                    lstW = new List<string>() { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
                    button1.Text = "退出";
                    Text = "预约";
                    contactsToolStripMenuItem.Text = "联系人";
                    ordersToolStripMenuItem.Text = "订单";
                    receivingToolStripMenuItem.Text = "入库";
                    shippingToolStripMenuItem.Text = "出库";
                    stockLossToolStripMenuItem.Text = "库存损耗";
                    productsToolStripMenuItem.Text = "产品";
                    break;
                default:
                    break;
            }

            // Built regardless of language; populateAppt needs it before any booking is placed.
            lstW_en = new List<string>() { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
            // Each label must match DateTime.ToString("hh:mm tt") in the invariant culture,
            // because rows are found by IndexOf on that text. The list index equals the grid row
            // index.
            lstTime.Add("08:00 AM");
            lstTime.Add("08:30 AM");
            lstTime.Add("09:00 AM");
            lstTime.Add("09:30 AM");
            lstTime.Add("10:00 AM");
            lstTime.Add("10:30 AM");
            lstTime.Add("11:00 AM");
            lstTime.Add("11:30 AM");
            lstTime.Add("12:00 PM");
            lstTime.Add("12:30 PM");
            lstTime.Add("01:00 PM");
            lstTime.Add("01:30 PM");
            lstTime.Add("02:00 PM");
            lstTime.Add("02:30 PM");
            lstTime.Add("03:00 PM");
            lstTime.Add("03:30 PM");
            lstTime.Add("04:00 PM");
            lstTime.Add("04:30 PM");
            lstTime.Add("05:00 PM");

            // Each row starts with only its time label in column 0. ClearDatagrid, run by the
            // first week display, sets the day cells to empty strings, which the Value.ToString()
            // checks in mkAppt and menuItem1_Click rely on.
            foreach (var item in lstTime)
                dataGridView1.Rows.Add(item);
            //第一个月 按当前日期  
            //第二个月 按当前月的后一个月
            //第三个月按第二个月的后一个月
            //第四个月按第三个月的后一个月
            //第五个月按第四个月的后一个月
            int thisYear = DateTime.Now.Year;
            int thisMonth = DateTime.Now.Month;
            int countMonthdays = DateTime.DaysInMonth(thisYear, thisMonth);
            // Calendar 1 keeps its default selection of today; each of calendars 2 to 5 is set to
            // the 1st of the month after the previous one, so starting in November they cover Nov,
            // Dec, Jan, Feb and Mar across the year change. Entries are added in calendar order
            // because doCalenderSelect indexes by calendar number minus 1.
            lstCalendarInfo.Add(new calendarInfo(thisYear, thisMonth, countMonthdays));
            DateTime nextDay = GetFirstDayOfNextMonth(DateTime.Now);
            monthCalendar2.SelectionStart = nextDay;
            thisYear = nextDay.Year;
            thisMonth = nextDay.Month;
            countMonthdays = DateTime.DaysInMonth(thisYear, thisMonth);
            lstCalendarInfo.Add(new calendarInfo(thisYear, thisMonth, countMonthdays));
            DateTime nextDay1 = GetFirstDayOfNextMonth(nextDay);
            monthCalendar3.SelectionStart = nextDay1;
            thisYear = nextDay1.Year;
            thisMonth = nextDay1.Month;
            countMonthdays = DateTime.DaysInMonth(thisYear, thisMonth);
            lstCalendarInfo.Add(new calendarInfo(thisYear, thisMonth, countMonthdays));
            DateTime nextDay2 = GetFirstDayOfNextMonth(nextDay1);
            monthCalendar4.SelectionStart = nextDay2;
            thisYear = nextDay2.Year;
            thisMonth = nextDay2.Month;
            countMonthdays = DateTime.DaysInMonth(thisYear, thisMonth);
            lstCalendarInfo.Add(new calendarInfo(thisYear, thisMonth, countMonthdays));
            DateTime nextDay3 = GetFirstDayOfNextMonth(nextDay2);
            monthCalendar5.SelectionStart = nextDay3;
            thisYear = nextDay3.Year;
            thisMonth = nextDay3.Month;
            countMonthdays = DateTime.DaysInMonth(thisYear, thisMonth);
            lstCalendarInfo.Add(new calendarInfo(thisYear, thisMonth, countMonthdays));
            // Grays all calendars, then marks calendar 1 as the active one.
            setCalenderBackColor();
            monthCalendar1.BackColor = SystemColors.Window;
            // monthCalendar1 still selects today, so the grid opens on the current week.
            doCalenderSelect(monthCalendar1);
        }

        /// <summary>
        /// Grays all five calendars; callers then mark the active one.
        /// </summary>
        private void setCalenderBackColor()
        {
            monthCalendar1.BackColor = SystemColors.InactiveCaption;
            monthCalendar2.BackColor = SystemColors.InactiveCaption;
            monthCalendar3.BackColor = SystemColors.InactiveCaption;
            monthCalendar4.BackColor = SystemColors.InactiveCaption;
            monthCalendar5.BackColor = SystemColors.InactiveCaption;
        }
        /// <summary>
        /// Handles menu items by their Name. UsedCust shows an occupied slot or books a contact
        /// into a free one; NewCust and EraseAppt both delete the booking in an occupied slot after
        /// confirmation and do nothing on a free one. It acts on the first selected cell, which
        /// must be a day column, since GetStrAppt reads lstDt[colIndex - 1].
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            MenuItem thisMenuItem = (MenuItem)sender;
            string thisName = thisMenuItem.Name;
            int rowIndex = this.dataGridView1.SelectedCells[0].RowIndex;
            int colIndex = this.dataGridView1.SelectedCells[0].ColumnIndex;
            string strTemp = "";
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "appt:   ";
                    e2 = "\n\nCust name: ";
                    e3 = "\n\nDoctor: ";
                    e4 = "\n\nDelete this appt, then make new one. ";
                    e5 = "Appt existed. ";
                    e6 = "\n\nPhone: ";
                    break;
                case 1:
                    e1 = "预约:   ";
                    e2 = "\n\n客户名: ";
                    e3 = "\n\n医生: ";
                    e4 = "\n\n删除此预约，然后重新预约。 ";
                    e5 = "预约已经存在 ";
                    e6 = "\n\n电话： ";
                    break;
                default:
                    break;
            }
            #region 有人预约
            switch (thisName)
            {
                case "UsedCust":
                    // An occupied slot only shows the booking's number, name and phone; if its key
                    // is not in lstAppt, nothing is shown.
                    if (this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString() != "")
                    {
                        strTemp = GetStrAppt(colIndex, rowIndex);
                        int findIndex = lstAppt.FindIndex(x => x.Appt_date == strTemp);
                        if (findIndex < 0)
                        {
                            return;
                        }
                        long id = lstAppt[findIndex].Cust_id;
                        string custContext = id + " " + lstAppt[findIndex].Cust_name;
                        string PhoneSell = lstAppt[findIndex].Phone_cell;
                        MessageBox.Show(e1 + strTemp + e2 + custContext + e6 + PhoneSell + e3 + e4, e5);

                        return;
                    }
                    frm_newCustForAppt frm = new frm_newCustForAppt();
                    frm.cust = cust;
                    if (frm.ShowDialog() != DialogResult.Cancel)
                    {
                        Appt newAppt = frm.custAppt;
                        Appt outAppt = null;
                        // outAppt receives the contact's existing booking, if any, read before
                        // updateAppt stores the new date.
                        int retd = sqlite_utility.GetApptByCust(newAppt.Cust_id, out outAppt);
                        string appt_date = GetStrAppt(colIndex, rowIndex);
                        newAppt.Appt_date = appt_date;
                        // The value updateAppt returns becomes the booking's App_id, which the
                        // delete paths pass to DeleteAppt.
                        long f = sqlite_utility.updateAppt(newAppt);
                        newAppt.App_id = f;
                        lstAppt.Add(newAppt);
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value = newAppt.Cust_name;
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = Color.Yellow;
                        // For a moved booking, the old cell is cleared only if the old and new
                        // dates share the same Monday (compared as short date strings) and the
                        // active calendar's selection starts in the old date's year and month.
                        if (outAppt != null)
                        {
                            List<DateTime> lstDt = new List<DateTime>();
                            DateTime dtOld = Convert.ToDateTime(outAppt.Appt_date);
                            DateTime dtNew = Convert.ToDateTime(newAppt.Appt_date);
                            GetDateOfWeek1(dtOld, lstDt);
                            DateTime startD = lstDt[0];
                            string strStartOld = startD.ToShortDateString();
                            lstDt.Clear();
                            GetDateOfWeek1(dtNew, lstDt);
                            startD = lstDt[0];
                            string strStartNew = startD.ToShortDateString();
                            //lstDt改日期，要和旧日始一样   同一年同一星期同一天
                            startD = currentCalendar.SelectionRange.Start;
                            if (startD.Year == dtOld.Year && startD.Month == dtOld.Month && strStartOld == strStartNew)
                            {
                                // Grid column from the weekday: Monday 1 to Saturday 6 come from
                                // the enum value, and Sunday, which is 0, maps to 7.
                                int col = dtOld.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dtOld.DayOfWeek;
                                string tim = dtOld.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                                var rowInde = lstTime.IndexOf(tim);
                                dataGridView1.Rows[rowInde].Cells[col].Value = "";
                                dataGridView1.Rows[rowInde].Cells[col].Style.BackColor = Color.White;
                            }
                        }

                    }
                    break;
                // NewCust and EraseAppt share this delete path.
                case "NewCust":
                case "EraseAppt":
                    if (this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString() != "")
                    {
                        strTemp = GetStrAppt(colIndex, rowIndex);
                        int findIndex = lstAppt.FindIndex(x => x.Appt_date == strTemp);
                        if (findIndex < 0)
                        {
                            return;
                        }

                        switch (GlobalVar.lanGuage)
                        {
                            case 0:
                                e1 = "Do you want Erase the Appointment?";
                                e2 = "Delete failed.";
                                break;
                            case 1:
                                e1 = "您要删除此预约吗？";
                                e2 = "删除失败。";
                                break;
                            default:
                                break;
                        }
                        // The default button is No, so pressing Enter does not delete.
                        if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                        Appt newAppt = lstAppt[findIndex];
                        long id = newAppt.App_id;
                        // A negative result means the database delete failed; the list and grid
                        // are then left unchanged.
                        int z = sqlite_utility.DeleteAppt(id);
                        if (z < 0)
                        {
                            MessageBox.Show(e2);
                            return;
                        }
                        // Removed from the list only after the database delete succeeded, so
                        // lstAppt and the grid keep matching the store.
                        lstAppt.RemoveAt(findIndex);
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value = "";
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = Color.White;
                    }
                    break;
                default:
                    break;
            }
            #endregion
        }
        /// <summary>
        /// Acts on the first selected cell of the shown week. For an occupied slot it shows the
        /// booking and deletes it on Yes; for a free slot it opens frm_newCustForAppt and books the
        /// returned contact there.
        /// </summary>
        private void mkAppt()
        {
            int rowIndex = this.dataGridView1.SelectedCells[0].RowIndex;
            int colIndex = this.dataGridView1.SelectedCells[0].ColumnIndex;
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "appt:   ";
                    e2 = "\n\nCust name: ";
                    e3 = "\n\nDoctor: ";
                    e4 = "Delete it? ";
                    e5 = "Appt existed. ";
                    e6 = "\n\nPhone: ";
                    break;
                case 1:
                    e1 = "预约:   ";
                    e2 = "\n\n客户名: ";
                    e3 = "\n\n医生: ";
                    e4 = "你要删除此预约吗？。 ";
                    e5 = "预约已经存在。 ";
                    e6 = "\n\n电话： ";
                    break;
                default:
                    break;
            }
            #region 有人预约
            // Cells hold empty strings after ClearDatagrid and contact names once booked, so a
            // non-empty value means occupied.
            if (this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString() != "")
            {
                string strTemp = GetStrAppt(colIndex, rowIndex);
                // Bookings are found by exact text equality of Appt_date with the slot key; if
                // none matches, the method returns without a message.
                int findIndex = lstAppt.FindIndex(x => x.Appt_date == strTemp);
                if (findIndex < 0)
                {
                    return;
                }
                string custContext = lstAppt[findIndex].Cust_id + " " + lstAppt[findIndex].Cust_name;
                string PhoneSell = lstAppt[findIndex].Phone_cell;
                // The title joins the "exists" text with the delete question; the Yes or No answer
                // decides below.
                DialogResult dr = MessageBox.Show(e1 + strTemp + e2 + custContext + e6 + PhoneSell, e5 + e4, MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {

                    // The same lookup runs again before deleting, with a fresh key and index.
                    if (this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value.ToString() != "")
                    {
                        strTemp = GetStrAppt(colIndex, rowIndex);
                        findIndex = lstAppt.FindIndex(x => x.Appt_date == strTemp);
                        if (findIndex < 0)
                        {
                            return;
                        }
                        Appt newAppt1 = lstAppt[findIndex];
                        long id1 = newAppt1.App_id;
                        int z = sqlite_utility.DeleteAppt(id1);
                        if (z < 0)
                        {
                            MessageBox.Show(GlobalVar.lanGuage == 0 ? "Delete failed." : "删除失败。");
                            return;
                        }
                        lstAppt.RemoveAt(findIndex);
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value = "";
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = Color.White;
                    }
                }
                else if (dr == DialogResult.No)
                {
                    return;
                }
            }
            #endregion
            #region 无人预约
            else
            {
                // The dialog is disposed when the block ends, after custAppt has been read.
                using (frm_newCustForAppt frm = new frm_newCustForAppt())
                {
                    frm.cust = cust;
                    if (frm.ShowDialog() != DialogResult.Cancel)
                    {
                        Appt newAppt = frm.custAppt;
                        Appt outAppt = null;
                        int retd = sqlite_utility.GetApptByCust(newAppt.Cust_id, out outAppt);
                        string appt_date = GetStrAppt(colIndex, rowIndex);
                        newAppt.Appt_date = appt_date;
                        // updateAppt stores the booking with its new slot text; the number it
                        // returns becomes App_id for later deletes.
                        long f = sqlite_utility.updateAppt(newAppt);
                        newAppt.App_id = f;
                        // A contact has one booking: a moved one leaves its old entry.
                        lstAppt.RemoveAll(x => x.Cust_id == newAppt.Cust_id);
                        lstAppt.Add(newAppt);
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Value = newAppt.Cust_name;
                        this.dataGridView1.Rows[rowIndex].Cells[colIndex].Style.BackColor = Color.Yellow;
                        if (outAppt != null)
                        {
                            List<DateTime> lstDt = new List<DateTime>();
                            DateTime dtOld = Convert.ToDateTime(outAppt.Appt_date);
                            DateTime dtNew = Convert.ToDateTime(newAppt.Appt_date);
                            GetDateOfWeek1(dtOld, lstDt);
                            DateTime startD = lstDt[0];
                            string strStartOld = startD.ToShortDateString();
                            lstDt.Clear();
                            GetDateOfWeek1(dtNew, lstDt);
                            startD = lstDt[0];
                            string strStartNew = startD.ToShortDateString();
                            // Clears the old cell only when it is in the shown week. Example: a
                            // move from Tue 30 Jan 2024 09:00 AM to Thu 1 Feb 10:00 AM has the
                            // Monday 29 Jan for both; with calendar 1 showing January, column 2 in
                            // row 2 is blanked.
                            if (currentCalendar.SelectionRange.Start.Year == dtOld.Year && currentCalendar.SelectionRange.Start.Month == dtOld.Month && strStartOld == strStartNew)
                            {
                                int col = dtOld.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dtOld.DayOfWeek;
                                string tim = dtOld.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                                var rowInde = lstTime.IndexOf(tim);
                                dataGridView1.Rows[rowInde].Cells[col].Value = "";
                                dataGridView1.Rows[rowInde].Cells[col].Style.BackColor = Color.White;
                            }
                        }

                    }
                }
                // Returns keyboard focus to the calendar after the booking dialog closes.
                currentCalendar.Focus();
            }
            #endregion
        }
        /// <summary>
        /// Blanks the day cells, loads the bookings between Monday 00:00 and Sunday 23:00 of lstDt
        /// into lstAppt, and writes each contact's name in a yellow cell. lstDt must already hold
        /// the week.
        /// </summary>
        private void populateAppt(MonthCalendar monthCalendar)
        {
            ClearDatagrid();
            long startlong;
            long endlong;
            startlong = Utility.ConvertToUnixTime(lstDt[0].Date);
            // The Sunday is at midnight. Adding 23 hours carries the range past the 05:00 PM
            // slot of the last day; for example, 31 Jan 00:00 becomes 31 Jan 23:00.
            endlong = Utility.ConvertToUnixTime(lstDt[6].Date.AddHours(23));

            // A negative result means the query failed; the grid then stays blank.
            int ret = sqlite_utility.GetAppoints(startlong, endlong, lstAppt);
            if (ret < 0)
            {
                MessageBox.Show("populateAppt failed.");
            }
            else
            {
                int colIndex;
                foreach (var item in lstAppt)
                {
                    // Each booking's time must match a lstTime label, since IndexOf returns -1
                    // otherwise.
                    DateTime dt = Convert.ToDateTime(item.Appt_date);
                    var rowIndx = lstTime.IndexOf(dt.ToString("hh:mm tt", CultureInfo.InvariantCulture));
                    // lstW_en stays English whatever the display language and culture, so the
                    // column does not depend on lstW. The +1 skips the time column.
                    colIndex = lstW_en.IndexOf(dt.ToString("ddd", CultureInfo.InvariantCulture).ToUpper()) + 1;
                    // Example: Wed 31 Jan 2024 at 02:00 PM gives "Wed", upper-cased "WED", index
                    // 2, so column 3, and row 12.
                    dataGridView1.Rows[rowIndx].Cells[colIndex].Value = item.Cust_name;
                    dataGridView1.Rows[rowIndx].Cells[colIndex].Style.BackColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Sets every day cell to an empty string on a white background; column 0 keeps its time
        /// labels.
        /// </summary>
        private void ClearDatagrid()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 1; j < dataGridView1.Columns.Count; j++)
                {
                    dataGridView1.Rows[i].Cells[j].Value = "";
                    dataGridView1.Rows[i].Cells[j].Style.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Same steps as monthCalendar1_DateSelected, for the second calendar; the three handlers
        /// below do the same for calendars 3 to 5.
        /// </summary>
        private void monthCalendar2_DateSelected(object sender, DateRangeEventArgs e)
        {
            currentCalendar = monthCalendar2;
            doCalenderSelect((MonthCalendar)sender);
        }

        private void monthCalendar3_DateSelected(object sender, DateRangeEventArgs e)
        {
            currentCalendar = monthCalendar3;
            doCalenderSelect((MonthCalendar)sender);
        }

        private void monthCalendar4_DateSelected(object sender, DateRangeEventArgs e)
        {
            currentCalendar = monthCalendar4;
            doCalenderSelect((MonthCalendar)sender);
        }

        private void monthCalendar5_DateSelected(object sender, DateRangeEventArgs e)
        {
            currentCalendar = monthCalendar5;
            doCalenderSelect((MonthCalendar)sender);
        }

        /// <summary>
        /// Appends the Monday-to-Sunday dates of ds's week to the list and writes each date with
        /// its lstW day name into the day column headers. Sunday counts as the last day: Sunday 4
        /// Feb 2024 has dayOfWeek 0 and offsets -6 to 0, giving 29 Jan to 4 Feb; Wednesday 31 Jan
        /// has dayOfWeek 3 and offsets -2 to 4, giving the same week.
        /// </summary>
        private void GetDateOfWeek(DateTime ds, List<DateTime> lstDateOfWeek)
        {
            int dayOfWeek = (int)ds.DayOfWeek;
            if (dayOfWeek == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    lstDateOfWeek.Add(ds.AddDays(i + 1 - dayOfWeek-7));
                }
                

            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    lstDateOfWeek.Add(ds.AddDays(i + 1 - dayOfWeek));
                }
            }


            string s;
            int j = 0;
            foreach (var item in lstDateOfWeek)
            {
                DateTime dt = item;
                // The header holds the date, a line break, then the day name in the display
                // language.
                s = dt.Date.ToString(item.Date.ToString("yyyy/MM/dd")) + " \n" + lstW[j];
                dataGridView1.Columns[j + 1].HeaderText = s;
                j++;
            }
            // Mono does not repaint the grid for new header texts.
            dataGridView1.Invalidate();

        }

        /// <summary>
        /// Uses the first selected cell, not the event's indices. Only the date is compared with
        /// today, so a slot earlier today is still accepted: at 3 PM on 31 Jan, the 31 Jan 08:00 AM
        /// slot goes on to mkAppt, while any 30 Jan slot is refused.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "The selected day earlier than today.";
                    e2 = "Return Customer";
                    e3 = "NewCust";
                    e4 = "Erase Appointment";
                    break;
                case 1:
                    e1 = "您选择是日子不能早于今天。";
                    e2 = "老顾客";
                    e3 = "新顾客";
                    e4 = "取消预约";
                    break;
                default:
                    break;
            }
            int rowIndex = this.dataGridView1.SelectedCells[0].RowIndex;
            int colIndex = this.dataGridView1.SelectedCells[0].ColumnIndex;
            // Nothing can be booked before a week is shown, or on the time column.
            if (lstDt.Count == 0 || colIndex == 0) return;

            string str = lstDt[colIndex - 1].ToString("yyyy/MM/dd") + " " + lstTime[rowIndex];
            if (DateTime.Now.Date > Convert.ToDateTime(str).Date)
            {
                MessageBox.Show(e1);
            }
            else
                mkAppt();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Same Monday-to-Sunday calculation as GetDateOfWeek, without touching the headers; the
        /// booking paths compare element 0 for two dates to test whether they share a week.
        /// </summary>
        private void GetDateOfWeek1(DateTime ds, List<DateTime> lstDateOfWeek)
        {
            int dayOfWeek = (int)ds.DayOfWeek;
            if (dayOfWeek == 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    lstDateOfWeek.Add(ds.AddDays(i + 1 - dayOfWeek - 7));
                }

            }
            else
            {
                for (int i = 0; i < 7; i++)
                {
                    lstDateOfWeek.Add(ds.AddDays(i + 1 - dayOfWeek));
                }
            }
        }
        /// <summary>
        /// Closes the form; the designer settings keep this button hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the contacts form modally and disposes it when it closes.
        /// </summary>
        private void contactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frm_cust f = new frm_cust())
                f.ShowDialog();
        }

        /// <summary>
        /// The item's Tag is the order kind: 1 receiving, 0 shipping, 2 stock loss.
        /// </summary>
        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The unboxing cast needs Tag to hold a boxed int, as the designer sets for the three
            // order items.
            using (INVEN.frm_sr f = new INVEN.frm_sr((int)((ToolStripMenuItem)sender).Tag))
                f.ShowDialog();
        }

        /// <summary>
        /// Opens the products form modally, with isEdit set before it is shown.
        /// </summary>
        private void productsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (INVEN.frm_inven f = new INVEN.frm_inven())
            {
                f.isEdit = true;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the slot key compared with Appt_date: the column's date as yyyy/MM/dd plus the
        /// row's time label, such as "2024/01/31 02:00 PM". In a custom format, "/" is the current
        /// culture's date separator. colIndex must be at least 1.
        /// </summary>
        private string GetStrAppt(int colIndex, int rowIndex)
        {
            return lstDt[colIndex - 1].ToString("yyyy/MM/dd") + " " + lstTime[rowIndex];
        }
        /// <summary>
        /// Monday of selectedDate's week, but not before the 1st of its month: Friday 2 Feb 2024
        /// has offset 4, which gives 29 Jan, clipped to 1 Feb.
        /// </summary>
        private DateTime getFirstOfWeek(DateTime selectedDate)
        {
            int offset = selectedDate.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)selectedDate.DayOfWeek - 1;
            DateTime temp = selectedDate.AddDays(-offset);
            if (temp.Month != selectedDate.Month)
                return new DateTime(selectedDate.Year, selectedDate.Month, 1);
            else return temp;
        }
        /// <summary>
        /// Sunday of selectedDate's week, but not past the month's last day: Wednesday 31 Jan 2024
        /// has offset 2, so 29 Jan + 6 = 4 Feb, clipped to 31 Jan.
        /// </summary>
        private DateTime getLastOfWeek(DateTime selectedDate)
        {
            int offset = selectedDate.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)selectedDate.DayOfWeek - 1;
            DateTime temp = selectedDate.AddDays(-offset + 6);
            if (temp.Month != selectedDate.Month)
            {
                int days= DateTime.DaysInMonth(selectedDate.Year, selectedDate.Month);
                return new DateTime(selectedDate.Year, selectedDate.Month, days);
            }
            else return temp;
        }
    }
}
