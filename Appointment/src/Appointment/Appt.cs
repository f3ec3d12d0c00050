namespace Appointment
{
    /// <summary>
    /// One booking. Appt_date is the text GetStrAppt builds, e.g. "2025/04/30 09:00 AM".
    /// </summary>
    public class Appt
    {
        public long App_id { get; set; }
        public long Cust_id { get; set; }
        public string Cust_name { get; set; }
        public string Phone_cell { get; set; }
        public string Appt_date { get; set; }
    }
}
