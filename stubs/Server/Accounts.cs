// Stand-in for the ID service (XML replies, error codes as in ErrorCode.cs) and the app's account server (JSON replies).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Server
{
    public partial class MirageServer
    {
        const string csAesKey = "YOUR_AES_KEY_16B";

        readonly ConcurrentDictionary<string, string> m_Captchas = new ConcurrentDictionary<string, string>();
        readonly ConcurrentDictionary<string, string> m_SmsCodes = new ConcurrentDictionary<string, string>();
        readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> m_Tickets = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> m_ServiceTickets = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> m_Devices = new Dictionary<string, Account>();
        static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        readonly Random m_Random = new Random();
        int m_NextUid = 10001;

        // Captcha text by the `t` key of getimage.
        public IReadOnlyDictionary<string, string> Captchas { get { return m_Captchas; } }

        public string LastCaptcha { get; private set; }

        // Last SMS (or e-mail) code by account name.
        public IReadOnlyDictionary<string, string> SmsCodes { get { return m_SmsCodes; } }

        Reply GetImage(NameValueCollection f)
        {
            string key = f["t"];
            if (string.IsNullOrEmpty(key)) return UssError("USS-0135");
            var text = new StringBuilder();
            for (int i = 0; i < 4; i++) text.Append("ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[m_Random.Next(32)]);
            m_Captchas[key] = LastCaptcha = text.ToString();
            Console.WriteLine("captcha for " + key + ": " + text);
            return new Reply(200, "image/png", Png(96, 32));
        }

        Reply GetIsExistBtName(NameValueCollection q, NameValueCollection f)
        {
            string name = Name(q);
            if (name == null) return UssError("USS-0100");
            string sign = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(name + "evritra.getIsExistBtName4sdk"))).ToLowerInvariant();
            if (f["sign"] != sign) return UssError("USS-0607");
            return m_Accounts.ContainsKey(name) ? Ok() : UssError("USS-0103");
        }

        // type 1 asks a code to register a new name; the others a code for an existing one.
        Reply SendSmsCode(NameValueCollection q, NameValueCollection f)
        {
            string name = Name(q), captcha;
            if (name == null) return UssError("USS-0100");
            // The captcha is checked when one was issued for serialKey; a screen without one sends none.
            if (m_Captchas.TryGetValue(f["serialKey"] ?? "", out captcha))
            {
                if (string.IsNullOrEmpty(f["code"])) return UssError("USS-0160");
                if (!captcha.Equals(f["code"], StringComparison.OrdinalIgnoreCase)) return UssError("USS-0140");
            }
            bool exists = m_Accounts.ContainsKey(name);
            if (f["type"] == "1" && exists) return UssError("USS-0104");
            if (f["type"] != "1" && !exists) return UssError("USS-0103");
            string code = m_Random.Next(1000000).ToString("D6");
            m_SmsCodes[name] = code;
            Console.WriteLine("sms code for " + name + ": " + code);
            return Ok();
        }

        Reply RegLogin(NameValueCollection q, NameValueCollection f)
        {
            string name = Name(q);
            if (name == null) return UssError("USS-0100");
            if (m_Accounts.ContainsKey(name)) return UssError("USS-0104");
            if (!SmsCodeMatches(name, f["code"])) return UssError("USS-0181");
            if (string.IsNullOrEmpty(f["password"])) return UssError("USS-0170");
            var account = new Account { Name = name, UserId = name, Password = f["password"], Uid = (m_NextUid++).ToString(), CreateTime = Now() };
            m_Accounts[name] = account;
            return Ticket("lpsutgt", m_Tickets, account, "");
        }

        Reply ForgotPassword(NameValueCollection q, NameValueCollection f)
        {
            Account account = FindAccount(q);
            if (account == null) return UssError("USS-0103");
            if (!SmsCodeMatches(account.Name, f["verifycode"])) return UssError("USS-0181");
            if (string.IsNullOrEmpty(f["password"])) return UssError("USS-0170");
            account.Password = f["password"];
            return Ok();
        }

        Reply ModifyPassword(NameValueCollection q, NameValueCollection f)
        {
            Account account = FindAccount(q);
            if (account == null) return UssError("USS-0103");
            if (account.Password != f["password"]) return UssError("USS-0101");
            if (string.IsNullOrEmpty(f["newpassword"])) return UssError("USS-0170");
            account.Password = f["newpassword"];
            return Ok();
        }

        Reply GetTgt(NameValueCollection q, NameValueCollection f)
        {
            Account account = FindAccount(q);
            if (account == null) return UssError("USS-0103");
            if (account.Password != f["password"]) return UssError("USS-0101");
            return Ticket("lpsutgt", m_Tickets, account, "");
        }

        Reply GetSt(NameValueCollection f)
        {
            Account account;
            if (!m_Tickets.TryGetValue(f["lpsutgt"] ?? "", out account)) return UssError("USS-0120");
            return Ticket("lpsust", m_ServiceTickets, account, f["realm"] ?? "");
        }

        // A service ticket is good for one login; the account is then bound to the device.
        Reply UserLogin(NameValueCollection f)
        {
            Account account;
            if (string.IsNullOrEmpty(f["lpsust"])) return MirageReply(csParamError, "lpsust missing", null);
            if (!m_ServiceTickets.Remove(f["lpsust"], out account)) return MirageReply(102, "login failed", null);
            account.DeviceId = f["deviceId"] ?? "";
            if (account.DeviceId != "") m_Devices[account.DeviceId] = account;
            return MirageReply(0, "", account);
        }

        // The token is AES(deviceId + "_" + milliseconds); the device's account is the last one that logged in
        // on it, or a device account made on first use.
        Reply DeviceLogin(NameValueCollection f)
        {
            if (string.IsNullOrEmpty(f["deviceId"])) return MirageReply(csParamError, "deviceId missing", null);
            string deviceId;
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Encoding.UTF8.GetBytes(csAesKey);
                    string token = Encoding.UTF8.GetString(aes.DecryptEcb(Convert.FromBase64String(f["deviceId"]), PaddingMode.PKCS7));
                    int split = token.LastIndexOf('_');
                    long.Parse(token.Substring(split + 1));
                    deviceId = token.Substring(0, split);
                }
            }
            catch (Exception)
            {
                return MirageReply(103, "token check failed", null);
            }
            Account account;
            if (!m_Devices.TryGetValue(deviceId, out account))
            {
                string uid = (m_NextUid++).ToString();
                account = new Account { Name = "", Uid = uid, UserId = uid, DeviceId = deviceId, CreateTime = Now() };
                m_Devices[deviceId] = account;
            }
            return MirageReply(0, "", account);
        }

        static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        static string Name(NameValueCollection q)
        {
            string name = q["msisdn"] ?? q["email"];
            return string.IsNullOrEmpty(name) ? null : name;
        }

        Account FindAccount(NameValueCollection q)
        {
            Account account;
            return m_Accounts.TryGetValue(Name(q) ?? "", out account) ? account : null;
        }

        bool SmsCodeMatches(string name, string code)
        {
            string sent;
            return m_SmsCodes.TryGetValue(name, out sent) && sent == code;
        }

        Reply Ticket(string name, Dictionary<string, Account> tickets, Account account, string realm)
        {
            string value = (name == "lpsust" ? "ST-" : "TGT-") + Guid.NewGuid().ToString("N");
            tickets[value] = account;
            return new Reply(200, "application/xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><IdentityInfo><Realm>" + SecurityElement.Escape(realm)
                + "</Realm><Name>" + name + "</Name><Value>" + value + "</Value><TTL>86400</TTL><Userid>" + account.Uid
                + "</Userid><PrimaryName>" + SecurityElement.Escape(account.Name) + "</PrimaryName><Username>" + SecurityElement.Escape(account.Name)
                + "</Username><Location></Location></IdentityInfo>");
        }

        static Reply Ok()
        {
            return new Reply(200, "application/xml", "");
        }

        static Reply UssError(string code)
        {
            return new Reply(400, "application/xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>" + code + "</Code><Timestamp>"
                + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "</Timestamp></Error>");
        }

        // The account server's reply: errcode, errmsg, and body holding the account as a JSON string.
        Reply MirageReply(int errcode, string errmsg, Account account)
        {
            string body = account == null ? null : JsonSerializer.Serialize(new Dictionary<string, string>
            {
                { "userId", account.UserId }, { "nickName", (account.Name == "" ? "guest" : "user") + account.Uid },
                { "imgUrl", BaseUrl + "img/avatar_" + account.Uid + ".png" }, { "deviceId", account.DeviceId }, { "createTime", account.CreateTime },
            }, s_Json);
            return new Reply(200, "application/json", JsonSerializer.Serialize(new Dictionary<string, object> { { "errcode", errcode }, { "errmsg", errmsg }, { "body", body } }, s_Json));
        }

        class Account
        {
            public string Name, Password, Uid, UserId, DeviceId = "", CreateTime;
        }
    }
}
