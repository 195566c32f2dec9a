/*
 * Holds one channel's connection settings, message options, price, status, live rate, remark and
 * alarm JSON. GwOpHandler.Save fills the connection, option and price fields from the form. Status
 * changes only through the status action, and AlarmData only through saveAlarmSetting.
 */
namespace Model
{
    public class GwOp
    {
        public int OpID { get; set; }
        public string OpName { get; set; }
        public string AccessCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SpID { get; set; }
        public int MaxConn { get; set; }
        public string ExtParams { get; set; }
        public string ClassName { get; set; }
        public int LocalPort { get; set; }
        public string ServerIp { get; set; }
        public int ServerPort { get; set; }
        public int Threshold { get; set; }
        public int SplitMode { get; set; }
        public int ClearFixMode { get; set; }
        public int UdhiMode { get; set; }
        public int MsgFormat { get; set; }
        /// <summary>单价，单位为千分之一元</summary>
        public int Price { get; set; }
        public int MaxAccesscodeLength { get; set; }
        public int BlackPoolID { get; set; }
        /// <summary>0 停用，1 启用</summary>
        public int Status { get; set; }
        /// <summary>当前速率与备注，由网关核心写入</summary>
        public int CurrentRate { get; set; }
        /// <summary>
        /// Rendered HTML-encoded inside a pre element in the channel list, so its line breaks show.
        /// </summary>
        public string Remark { get; set; }
        /// <summary>告警配置 JSON：opOutThreshold、opReportRatioThreshold、opSuccessRatioThreshold</summary>
        public string AlarmData { get; set; }
    }
}
