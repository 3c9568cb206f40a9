/*
 * Holds the HTTP status of a reply, with 0 standing for a missing response; only status 200 counts
 * as success.
 */
using BestHTTP;
using UnityEngine;

namespace EvteRio {
    public class BaseResponse {
        public int httpCode;

        public BaseResponse(HTTPResponse httpResponse) {
            httpCode = httpResponse != null ? httpResponse.StatusCode : 0;
        }

        public bool isSuccess {
            get {
                return httpCode == 200;
            }
        }
    }
}
