namespace Model
{
    public class GwBlackPool
    {
        public int PoolID { get; set; }
        public string PoolName { get; set; }
    }
}
