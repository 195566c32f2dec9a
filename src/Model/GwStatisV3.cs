/*
 * Every value is a string, so numbers and rates arrive already formatted. GwStatisV3Handler reads
 * these properties by the names in ExportDocument.GwStatisV3Columns, so renaming one breaks that
 * mapping at run time, not at compile time.
 */
namespace Model
{
    /// <summary>统计报表 V3 导出的一行（按属性导出）</summary>
    public class GwStatisV3
    {
        public string Date { get; set; }
        public string ApName { get; set; }
        public string OpName { get; set; }
        public string SpId { get; set; }
        public string ClientId { get; set; }
        public string ApReciveTotal { get; set; }
        public string OpSubTotal { get; set; }
        public string ApSubFailed { get; set; }
        public string ApNotForwarded { get; set; }
        public string ApFailed { get; set; }
        public string ApUnkown { get; set; }
        public string ApNeedReturn { get; set; }
        public string OpFailed { get; set; }
        public string OpUnkown { get; set; }
        public string OpSuccess { get; set; }
        public string OpSuccessRate { get; set; }
        public string OpReportRate { get; set; }
    }
}
