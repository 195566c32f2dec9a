/*
 * Holds one console account. IsVerification 1 makes SessionHandler accept a login only from
 * ClientIp. ClientID may be null, and CreateTime is kept as text.
 */
namespace Model
{
    public class SysUser
    {
        public int UserID { get; set; }
        public string Account { get; set; }
        public string Password { get; set; }
        public string RealName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public int MobileFlag { get; set; }
        public int EmailFlag { get; set; }
        public string ClientIp { get; set; }
        public int IsVerification { get; set; }
        public int? ClientID { get; set; }
        public string CreateTime { get; set; }
    }
}
