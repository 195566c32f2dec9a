/*
 * Pairs an SP ID with a client ID.
 */
namespace Model
{
    public class GwSp
    {
        public string SpID { get; set; }
        public string ClientID { get; set; }
    }
}
