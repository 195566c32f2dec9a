/*
 * Each row keeps raw integer counts for six access point statuses and six channel statuses,
 * numbered 0 to 5, next to the same identifying title and IDs used by GwStatisItem.
 */
namespace Model
{
    /// <summary>统计报表 V3 的一行：APStatusN、OPStatusN 为各状态的条数</summary>
    public class GwStatisV3Item
    {
        public string Title { get; set; }
        public int APID { get; set; }
        public int OPID { get; set; }
        public string SpID { get; set; }
        public string ClientID { get; set; }
        public int APStatus0 { get; set; }
        public int APStatus1 { get; set; }
        public int APStatus2 { get; set; }
        public int APStatus3 { get; set; }
        public int APStatus4 { get; set; }
        public int APStatus5 { get; set; }
        public int OPStatus0 { get; set; }
        public int OPStatus1 { get; set; }
        public int OPStatus2 { get; set; }
        public int OPStatus3 { get; set; }
        public int OPStatus4 { get; set; }
        public int OPStatus5 { get; set; }
    }
}
