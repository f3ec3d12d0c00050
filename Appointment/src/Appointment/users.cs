namespace Appointment
{
    /// <summary>
    /// A row of the users table; Dapper fills the properties by column name.
    /// </summary>
    public class users
    {
        public long user_id { get; set; }
        public string user_name { get; set; }
        public string passwd { get; set; }
    }
}
