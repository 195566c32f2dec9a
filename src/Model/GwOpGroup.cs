/*
 * Holds a channel group's ID and name, with its member channels and weights kept as JSON text.
 */
namespace Model
{
    public class GwOpGroup
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        /// <summary>组内通道及权重 JSON：[{opid:3,weight:1}]</summary>
        public string GroupData { get; set; }
    }
}
