/*
 * Client for a remote account service: each static method builds a form of fields, posts it
 * through HttpManager to an endpoint under LenoveIdBase and wraps the raw reply in a response
 * object for the caller's callback. Calls scoped to an account put the name in the query string
 * under the key given by nameType. GetImage and SendSmsCode share serialKey, so the captcha image
 * has to be fetched before an SMS code is requested. GetTGT and GetST hand back parsed tickets;
 * the other calls only report success or an error code.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using BestHTTP;
using UnityEngine;
using DeviceManager;

namespace EvteRio {
    public class EvritraService {

        /// <summary>
        /// 获取图片验证码
        /// </summary>
        public static void GetImage(Action<ImageResponse> onResponse) {

            // Unity's integer Random.Range excludes the maximum, so the key lies in 0 to
            // int.MaxValue - 1. Each call replaces the earlier key, so SendSmsCode always sends
            // the key of the most recent image.
            serialKey = UnityEngine.Random.Range(0, int.MaxValue);

            HttpManager.Post(ApiGetImage, new FieldsBuilder()
                .Add("t", serialKey.ToString())
                .Add("source", GetSource())
                .Build(),
                httpResponse => {
                    onResponse(new ImageResponse(httpResponse));
                });
        }

        /// <summary>
        /// 判断账号是否已经存在
        /// </summary>
        public static void GetIsExistBtName(string nameType, string name, Action<USSResponse> onResponse) {

            // The sign is the lowercase hex MD5 of the raw name followed by a fixed suffix, taken
            // before escaping: for name "a b" the hash covers "a bevritra.getIsExistBtName4sdk"
            // while the query carries a%20b.
            var sourceStr = name + "evritra.getIsExistBtName4sdk";
            var sign = GetMd5Hash(sourceStr);

            // Only the value is escaped; nameType goes in as it is, so it must already be a valid
            // query key.
            string path = ApiGetIsExistName + "?" + nameType + "=" + Uri.EscapeDataString(name);

            HttpManager.Post(path, new FieldsBuilder()
                .Add("sign", sign)
                .Build(),
                httpResponse => {
                    onResponse(new USSResponse(httpResponse));
                });
        }

        /// <summary>
        /// 发送手机验证码
        /// </summary>
        public static void SendSmsCode(int verifyType, string nameType, string name, string imageCode, Action<USSResponse> onResponse) {

            string path = ApiSendSmsCode + "?" + nameType + "=" + Uri.EscapeDataString(name);

            // serialKey is still -1 until GetImage has run once, and imageCode is sent together
            // with the key of the last GetImage call.
            var fields = new FieldsBuilder()
                .Add("type", verifyType.ToString())
                .Add("serialKey", serialKey.ToString())
                .Add("code", imageCode)
                .Add("devicevendor", GetDeviceVendor())
                .Build();

            HttpManager.Post(path, fields,
                httpResponse => {
                    onResponse(new USSResponse(httpResponse));
                });
        }

        public static void RegLogin(string nameType, string name, string code, string password, Action<USSResponse> onResponse) {

            string path = ApiRegLogin + "?" + nameType + "=" + Uri.EscapeDataString(name);

            // Carries the same device fields as GetTGT; vendor and model come from helpers that
            // return fixed strings.
            var fields = new FieldsBuilder()
                .Add("lang", GetLang())
                .Add("code", code)
                .Add("source", GetSource())
                .Add("deviceidtype", "sn")
                .Add("deviceid", GetDeviceID())
                .Add("devicecategory", "unknown")
                .Add("devicevendor", GetDeviceVendor())
                .Add("devicefamily", "unknown")
                .Add("devicemodel", GetDeviceModel())
                .Add("osversion", "7.0")
                .Add("password", password)
                .Build();

            HttpManager.Post(path, fields,
                httpResponse => {
                    onResponse(new USSResponse(httpResponse));
                });

        }

        /// <summary>
        /// Posts the name and password and returns an EvritraLoginResponse whose ticketInfo holds
        /// the parsed XML ticket on HTTP 200 and is null otherwise.
        /// </summary>
        public static void GetTGT(string nameType, string name, string password, Action<EvritraLoginResponse> onResponse) {
            string path = ApiTgtGet + "?" + nameType + "=" + Uri.EscapeDataString(name);

            var fields = new FieldsBuilder()
                .Add("password", password)
                .Add("deviceidtype", "sn")
                .Add("deviceid", GetDeviceID())
                .Add("source", GetSource())
                .Add("devicecategory", "unknown")
                .Add("devicevendor", GetDeviceVendor())
                .Add("devicefamily", "unknown")
                .Add("devicemodel", GetDeviceModel())
                .Add("lang", GetLang())
                .Build();

            HttpManager.Post(path, fields, httpResponse => {
                onResponse(new EvritraLoginResponse(httpResponse));
            });
        }

        public static void ForgotPassword(string nameType, string name, string code, string newpassword, Action<USSResponse> onResponse) {

            string path = ApiForgotPassword + "?" + nameType + "=" + Uri.EscapeDataString(name);

            // type is fixed to 2 and areacode to +86 on every reset request.
            var fields = new FieldsBuilder()
                .Add("type", "2")
                .Add("verifycode", code)
                .Add("password", newpassword)
                .Add("deviceidtype", "sn")
                .Add("deviceid", GetDeviceID())
                .Add("source", GetSource())
                .Add("lang", GetLang())
                .Add("areacode", "+86")
                .Build();

            HttpManager.Post(path, fields, httpResponse => {
                onResponse(new USSResponse(httpResponse));
            });
        }

        public static void ModifyPassword(string nameType, string name, string password, string newpassword, Action<USSResponse> onResponse) {

            string path = ApiModifyPassword + "?" + nameType + "=" + Uri.EscapeDataString(name);

            var fields = new FieldsBuilder()
                .Add("source", GetSource())
                .Add("lang", GetLang())
                .Add("password", password)
                .Add("newpassword", newpassword)
                .Build();

            HttpManager.Post(path, fields, httpResponse => {
                onResponse(new USSResponse(httpResponse));
            });

        }

        /// <summary>
        /// Sends the tgt together with Realm and PackageName; packagesign is always sent empty.
        /// </summary>
        public static void GetByCredential(string tgt, Action<USSResponse> onResponse) {
            var fields = new FieldsBuilder()
                .Add("source", GetSource())
                .Add("lpsutgt", tgt)
                .Add("realm", Realm)
                .Add("packagename", PackageName)
                .Add("packagesign", string.Empty)
                .Add("appname", "TalriRelLauncher")
                .Build();

            HttpManager.Post(ApiGetByCredential, fields, httpResponse => {
                onResponse(new USSResponse(httpResponse));
            });
        }

        /// <summary>
        /// Posts a tgt and parses the reply with the same XML ticket reader as GetTGT. The status
        /// is logged null-safely before parsing.
        /// </summary>
        public static void GetST(string lpsutgt, Action<EvritraLoginResponse> onResponse) {
            var fields = new FieldsBuilder()
                .Add("realm", Realm)
                .Add("lpsutgt", lpsutgt)
                .Add("source", GetSource())
                .Build();

            HttpManager.Post(ApiStGet, fields, httpResponse => {
                Debug.Log("GetST: " + httpResponse?.StatusCode);
                onResponse(new EvritraLoginResponse(httpResponse));
            });
        }

        public static void BindThird(string tgt, string accesstoken,
            string thirdpartyname, Action<USSResponse> onResponse) {

            Debug.LogError("BindThird: " + thirdpartyname);

            var fields = new FieldsBuilder()
                .Add("lpsutgt", tgt)  
                .Add("deviceidtype", "sn")
                .Add("deviceid", GetDeviceID())
                .Add("source", GetSource())
                .Add("lang", GetLang())
                .Add("accesstoken", accesstoken)
                .Add("thirdpartyname", thirdpartyname)
                .Build();

            HttpManager.Post(ApiBindThird, fields, httpResponse => {
                onResponse(new USSResponse(httpResponse));
            });
        }

        /// <summary>
        /// Returns the 32-character lowercase hex MD5 of the input's bytes. Each byte becomes two
        /// digits through x2, so 0x0A becomes "0a". Encoding.Default differs between runtimes, so
        /// names that are not ASCII can hash differently from one runtime to another.
        /// </summary>
        private static string GetMd5Hash(string input) {
            MD5 md5Hash = new MD5CryptoServiceProvider();
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
            md5Hash.Dispose();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++) {
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only iPhonePlayer reports ios; Android and every other platform, the editor included,
        /// report android.
        /// </summary>
        private static string GetSource() {
            if (Application.platform == RuntimePlatform.Android) {
                return "android:" + PackageName;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                return "ios:" + PackageName;
            }
            else {
                return "android:" + PackageName;
            }
        }

        private static string GetDeviceVendor() {
            return "mirage";
        }

        private static string GetDeviceModel() {
            return "mirage";
        }

        private static string GetDeviceID() {
            return DeviceUtils.GetDeviceID();
        }

        private static string GetLang() {
            return "zh-CN";
        }

        private static string GetOSVersion() {
            return string.Empty;
        }

        private static readonly string PackageName = "app.launcher.example";
        public static readonly string Realm = "lenovoid_example.evritra.com";
        /// <summary>
        /// The EVRITRA_ID_URL environment variable overrides the base. It is read once, when the
        /// class initializes, and it must end with a slash because endpoint paths are appended
        /// directly.
        /// </summary>
        public static readonly string LenoveIdBase = Environment.GetEnvironmentVariable("EVRITRA_ID_URL") ?? "https://uss.lenovomm.com/";
        /// <summary>
        /// Static initializers run top to bottom, so these fields must stay below LenoveIdBase;
        /// moved above it, they would be built without the base.
        /// </summary>
        private static readonly string ApiTgtGet = LenoveIdBase + "authen/1.2/tgt/user/get";
        private static readonly string ApiStGet = LenoveIdBase + "authen/1.2/st/get";
        private static readonly string ApiGetImage = LenoveIdBase + "capt/1.2/getimage";
        private static readonly string ApiGetIsExistName = LenoveIdBase + "accounts/1.4/getIsExistBtName";
        private static readonly string ApiRegLogin = LenoveIdBase + "accounts/1.4/regLogin";
        private static readonly string ApiSendSmsCode = LenoveIdBase + "accounts/1.4/sendSmsCode";
        private static readonly string ApiForgotPassword = LenoveIdBase + "accounts/1.4/mpwd";
        private static readonly string ApiModifyPassword = LenoveIdBase + "accounts/1.2/passwd/modify";
        private static readonly string ApiGetByCredential = LenoveIdBase + "authen/1.2/st/getbycredential";
        private static readonly string ApiBindThird = LenoveIdBase+"authenthird/1.0/tgt/bindThird";

        /// <summary>
        /// Set by GetImage and sent by SendSmsCode. It starts at -1, a value GetImage never
        /// produces.
        /// </summary>
        private static int serialKey = -1;

        /// <summary>
        /// Add throws ArgumentException on a repeated or null field name, and Build returns the
        /// live dictionary rather than a copy.
        /// </summary>
        class FieldsBuilder {
            Dictionary<string, string> _fields = new Dictionary<string, string>();

            public FieldsBuilder() {

            }

            public FieldsBuilder Add(string fieldName, string value) {
                _fields.Add(fieldName, value);
                return this;
            }

            public Dictionary<string, string> Build() {
                return _fields;
            }
        }
    }
}
