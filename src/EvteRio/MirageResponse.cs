/*
 * Parses a JSON reply of the form {errcode, errmsg, body} with LitJson; body is itself a string
 * that callers map further. A missing or non-200 response becomes CONNECT_ERROR with its explained
 * message. Text that fails to parse becomes JSON_ERROR carrying the exception message, and the
 * parse exception is caught here.
 */
using LitJson;
using System;
using BestHTTP;
using UnityEngine;

namespace EvteRio {
    public class MirageResponse {

        public int errcode;
        public string errmsg;
        public string body;

        /// <summary>
        /// A JSON reply without errcode leaves it at 0, so it counts as success.
        /// </summary>
        public bool IsSuccess {
            get {
                return errcode == 0;
            }
        }

        public static MirageResponse From(HTTPResponse httpResponse) {
            if (httpResponse == null || httpResponse.StatusCode != 200) {
                MirageResponse response = new MirageResponse();
                response.errcode = MirageErrorCode.CONNECT_ERROR;
                response.errmsg = MirageErrorCode.ExplainCode(response.errcode);
                return response;
            }
            else {
                try {
                    return JsonMapper.ToObject<MirageResponse>(httpResponse.DataAsText);
                } catch (Exception e) {
                    Debug.LogError(e.Message);
                    MirageResponse response = new MirageResponse();
                    response.errcode = MirageErrorCode.JSON_ERROR;
                    response.errmsg = e.Message;
                    return response;
                }
            }
        }
    }
}
