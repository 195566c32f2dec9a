/*
 * Carries one row of whole-number message counts, split by outcome, with the title and the access
 * point, channel, SP and client IDs that identify the row.
 */
namespace Model
{
    /// <summary>统计报表的一行：一个时间段（及所选分组）的计数</summary>
    public class GwStatisItem
    {
        public string Title { get; set; }
        public int APID { get; set; }
        public int OPID { get; set; }
        public string SpID { get; set; }
        public string ClientID { get; set; }
        public int CntTOTAL { get; set; }
        public int CntAPFAILED { get; set; }
        public int CntREJECTED { get; set; }
        public int CntSUBMITED { get; set; }
        public int CntDELIVRD { get; set; }
        public int CntOPFAILED { get; set; }
        public int CntUnknown { get; set; }
    }
}
