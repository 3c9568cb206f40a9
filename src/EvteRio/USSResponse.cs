/*
 * Maps an HTTP reply from the account service to a string errorCode and message. Status 200 means
 * success, 4xx bodies are read as XML or JSON error documents, and anything else, a missing
 * response included, counts as a connection error. Parsing failures fall back to JSON_ERROR, so
 * these exceptions do not escape the constructor.
 */
using BestHTTP;
using LitJson;
using System;
using System.Xml;
using UnityEngine;

namespace EvteRio {
    public class USSResponse : BaseResponse {

        public string errorCode;
        public string errorMessage;

        public USSResponse(HTTPResponse httpResponse) : base(httpResponse) {
            if (httpCode == 200) {
                errorCode = ErrorCode.SUCCESS;
                errorMessage = ErrorCode.ExplainCode(errorCode);
            }
            else if (httpCode / 100 == 4) {
                try {
                    // XML bodies are recognised by their declaration. One that contains Error
                    // anywhere yields the text of its first Code element, or an empty string if
                    // there is none.
                    if (httpResponse.DataAsText.StartsWith("<?xml")) {
                        if (httpResponse.DataAsText.Contains("Error")) {
                            XmlDocument doc = new XmlDocument();
                            doc.XmlResolver = null;
                            doc.LoadXml(httpResponse.DataAsText);
                            XmlElement root = doc.DocumentElement;
                            errorCode = XmlUtil.GetFromXml(root, "Code");
                            errorMessage = ErrorCode.ExplainCode(errorCode);
                        }
                        else {
                            errorCode = MirageErrorCode.JSON_ERROR.ToString();
                            errorMessage = ErrorCode.ExplainCode(errorCode);
                        }
                    }
                    else {
                        // A JSON body without an error object makes the next line throw, and the
                        // catch below turns that into JSON_ERROR.
                        ErrorResponse response = JsonMapper.ToObject<ErrorResponse>(httpResponse.DataAsText);
                        errorCode = response.error.Code;
                        errorMessage = ErrorCode.ExplainCode(errorCode);
                    }
                } catch(Exception e) {
                    Debug.LogError(e.Message);
                    errorCode = MirageErrorCode.JSON_ERROR.ToString();
                    errorMessage = ErrorCode.ExplainCode(errorCode);
                }
            }
            else {
                errorCode = MirageErrorCode.CONNECT_ERROR.ToString();
                errorMessage = ErrorCode.ExplainCode(errorCode);
            }
        }
    }
}
