/*
 * The lowercase properties are the settable ones; Id and Name only read them back.
 */
namespace Model
{
    /// <summary>产品（产品分类也以此表示）；Id、Name 是 id、name 的另一名称</summary>
    public class GwProduct
    {
        public int id { get; set; }
        public string name { get; set; }
        public int is_default { get; set; }

        public int Id { get { return id; } }
        public string Name { get { return name; } }
    }
}
