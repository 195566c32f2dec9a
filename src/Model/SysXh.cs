/*
 * Holds one rule's numeric ID and its name.
 */
namespace Model
{
    /// <summary>账号序号生成规则</summary>
    public class SysXh
    {
        public int xhId { get; set; }
        public string xhName { get; set; }
    }
}
