/*
 * Turns a raw HTTP reply into a login result. MirageResponse.From first produces the numeric code
 * and body, and From maps the body to AccountInfo when the code is 0. Every failure path replaces
 * the message with ErrorCode.ExplainCode of the string code and stores an empty AccountInfo, so
 * callers can read accountInfo without a null check after a failure.
 */
using LitJson;
using System;
using BestHTTP;
using UnityEngine;

namespace EvteRio {
    public class MirageLoginResponse {
        public string errcode;
        public string errmsg;
        public AccountInfo accountInfo;

        public MirageLoginResponse(MirageResponse response) {
            errcode = response.errcode.ToString();
            errmsg = response.errmsg;
        }

        public MirageLoginResponse() {

        }

        /// <summary>
        /// Needs errcode to be set, as From always does; on an instance built with the
        /// parameterless constructor, errcode is null and this getter throws.
        /// </summary>
        public bool IsSuccess {
            get {
                return errcode.Equals(ErrorCode.SUCCESS);
            }
        }

        public static MirageLoginResponse From(HTTPResponse httpResponse) {
            var response = MirageResponse.From(httpResponse);
            var loginResponse = new MirageLoginResponse(response);
            if (response.IsSuccess) {
                try {
                    loginResponse.accountInfo = JsonMapper.ToObject<AccountInfo>(response.body);
                } catch (Exception e) {
                    //错误解析
                    Debug.LogError(e.Message);
                    // A body that fails to map turns a success into JSON_ERROR, so errcode becomes
                    // "1001".
                    loginResponse.errcode = MirageErrorCode.JSON_ERROR.ToString();
                    loginResponse.errmsg = ErrorCode.ExplainCode(loginResponse.errcode);
                    loginResponse.accountInfo = new AccountInfo();
                }
            }
            else {
                //业务错误
                loginResponse.accountInfo = new AccountInfo();
                loginResponse.errcode = response.errcode.ToString();
                loginResponse.errmsg = ErrorCode.ExplainCode(loginResponse.errcode);
            }
            return loginResponse;
        }

    }
}
