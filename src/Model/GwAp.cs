/*
 * Holds one access point's name, port and access code, with its alarm settings kept as a JSON
 * string.
 */
namespace Model
{
    public class GwAp
    {
        public int ApID { get; set; }
        public string ApName { get; set; }
        public int ApPort { get; set; }
        public string AccessCode { get; set; }
        /// <summary>告警配置 JSON：apInThreshold、apPendingThreshold</summary>
        public string AlarmData { get; set; }
    }
}
