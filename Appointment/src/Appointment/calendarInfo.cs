/*
 * Bundles a year, a month and a last-day value; the constructor stores its three arguments
 * unchecked, and all three stay settable afterwards.
 */
using ELROREN;
using System.Dynamic;
using System.Windows;

namespace Appointment
{
    public class calendarInfo
    {
        public int thisYear { get; set; }
        public int thisMonth { get; set; }
        public int lastDay { get; set;}
        public calendarInfo(int year, int month, int lastday)
        {
            thisYear = year;
            thisMonth = month;
            lastDay = lastday;
        }
    }
}
