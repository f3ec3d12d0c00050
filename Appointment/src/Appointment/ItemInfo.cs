namespace Appointment
{
    /// <summary>
    /// A group in the product tree; parent_id 0 is the root.
    /// </summary>
    public class ItemInfo
    {
        public long node_id { get; set; }
        public long parent_id { get; set; }
        public string descript { get; set; }
    }
}
