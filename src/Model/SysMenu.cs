/*
 * Describes one menu entry: its ID, name, parent ID, level and remark.
 */
namespace Model
{
    public class SysMenu
    {
        public string MenuID { get; set; }
        public string MenuName { get; set; }
        public string ParentID { get; set; }
        public int MenuLV { get; set; }
        public string Remark { get; set; }
    }
}
