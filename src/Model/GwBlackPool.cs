/*
 * Holds a blacklist pool's ID, its name and its number segment text.
 */
namespace Model
{
    public class GwBlackPool
    {
        public int PoolID { get; set; }
        public string PoolName { get; set; }
        /// <summary>号段</summary>
        public string MobileSegMent { get; set; }
    }
}
