/*
 * Pairs a client ID with the client's display name.
 */
namespace Model
{
    public class GwClient
    {
        public string ClientID { get; set; }
        public string ClientName { get; set; }
    }
}
