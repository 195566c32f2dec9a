/*
 * Loads the gateway's settings row, or null when gw_setting is empty. Only the one row allowed by
 * "limit 1" is read, and with no order clause the database picks which row that is.
 */
using System.Linq;
using Model;

namespace Dao
{
    public class GwSettingDao : BaseDao
    {
        public GwSetting GetCurrentSetting()
        {
            // smtp_ssl is read as text, so only the exact string "True" turns SmtpSSL on; values
            // such as "true" or "1" leave it false.
            return QueryList("select * from gw_setting limit 1", r => new GwSetting
            {
                GwName = r.GetString("gw_name"),
                CopyRights = r.GetString("copy_rights"),
                WelcomeMessage = r.GetString("welcome_message"),
                BlackMoContent = r.GetString("black_mo_content"),
                SmsUserID = r.GetString("sms_user_id"),
                SmsAccount = r.GetString("sms_account"),
                SmsPassword = r.GetString("sms_password"),
                SmsExtNo = r.GetString("sms_ext_no"),
                SmsMTURL = r.GetString("sms_mt_url"),
                SmtpServer = r.GetString("smtp_server"),
                SmtpPort = r.GetString("smtp_port"),
                SmtpSenderAddress = r.GetString("smtp_sender_address"),
                SmtpUsername = r.GetString("smtp_username"),
                SmtpPassword = r.GetString("smtp_password"),
                SmtpSSL = r.GetString("smtp_ssl") == "True"
            }).FirstOrDefault();
        }
    }
}
