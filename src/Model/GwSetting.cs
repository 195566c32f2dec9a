/*
 * Holds a gateway's display texts, SMS sending account and endpoint, and SMTP mail server details
 * as public read/write properties, with no logic or validation.
 */
namespace Model
{
    public class GwSetting
    {
        public string GwName { get; set; }
        public string CopyRights { get; set; }
        public string WelcomeMessage { get; set; }
        public string BlackMoContent { get; set; }
        public string SmsUserID { get; set; }
        public string SmsAccount { get; set; }
        public string SmsPassword { get; set; }
        public string SmsExtNo { get; set; }
        public string SmsMTURL { get; set; }
        public string SmtpServer { get; set; }
        /// <summary>
        /// Stored as text rather than a number, so any parsing or range check happens wherever it
        /// is read.
        /// </summary>
        public string SmtpPort { get; set; }
        public string SmtpSenderAddress { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool SmtpSSL { get; set; }
    }
}
