/*
 * Logs in to a second account backend by posting form fields through HttpManager.
 * MirageLoginResponse.From turns each reply into a login result, and the callback gets one even
 * when the network fails. UserLogin forwards a service ticket with EvritraService.Realm and the
 * raw device id, while DeviceLogin sends only an encrypted device token. The base address comes
 * from the MIRAGE_ACCOUNT_URL environment variable, read once when the class initializes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DeviceManager;
using BestHTTP;
using EvteRio;

namespace EvteRio {
    public class MirageAccountService {
        /// <summary>
        /// Endpoint paths are concatenated directly, so an override must end with a slash.
        /// </summary>
        private static readonly string MirageBase = Environment.GetEnvironmentVariable("MIRAGE_ACCOUNT_URL") ?? "https://test.mirage-account.example:8081/Mirage/";
        private static readonly string ApiUserLogin = MirageBase + "user/userLogin";
        private static readonly string ApiDeviceLogin = MirageBase + "user/deviceLogin";
        private static readonly string ApiWechatLogin = MirageBase + "user/wechatLogin";

        public static void UserLogin(string lpsust, Action<MirageLoginResponse> OnResponse) {
            var fields = new FieldsBuilder()
                .Add("lpsust", lpsust)
                .Add("realm", EvritraService.Realm)
                .Add("deviceId", DeviceUtils.GetDeviceID())
                .build();

            HttpManager.Post(ApiUserLogin, fields, response => {
                Debug.Log("userLogin: " + response?.DataAsText);
                OnResponse(MirageLoginResponse.From(response));
            });
        }

        public static void DeviceLogin(Action<MirageLoginResponse> OnResponse) {
            var fields = new FieldsBuilder()
                .Add("deviceId", GetDeviceToken())
                .build();

            HttpManager.Post(ApiDeviceLogin, fields, response => {
                Debug.Log("deviceLogin: " + response?.DataAsText);
                OnResponse(MirageLoginResponse.From(response));
            });
        }

        public void wechatLogin() {

        }

        /// <summary>
        /// Joins the device id and the current millisecond timestamp with an underscore and
        /// AES-encrypts the result: id abc at 1000 ms gives the Base64 ciphertext of "abc_1000".
        /// The token is never empty, so aesEncrypt never returns null here.
        /// </summary>
        private static string GetDeviceToken() {
            var token = DeviceUtils.GetDeviceID() + "_" + GetTimestamp();
            Debug.Log("deviceToken: " + token);
            return AesUtil.aesEncrypt(token);
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, truncated to a whole number.
        /// </summary>
        private static long GetTimestamp() {
            var ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
            return (long)ts.TotalMilliseconds;
        }

        /// <summary>
        /// Add throws on a repeated field name, and build returns the live dictionary rather than a
        /// copy.
        /// </summary>
        class FieldsBuilder {
            Dictionary<string, string> _fields = new Dictionary<string, string>();

            public FieldsBuilder() {

            }

            public FieldsBuilder Add(string fieldName, string value) {
                _fields.Add(fieldName, value);
                return this;
            }

            public Dictionary<string, string> build() {
                return _fields;
            }
        }
    }

}
