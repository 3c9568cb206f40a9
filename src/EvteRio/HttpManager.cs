/*
 * Wraps BestHTTP requests in two static helpers that pass only the HTTPResponse to a callback. Get
 * uses the library's default method. Post logs the URL and the field names with their values
 * masked, sends the fields as form fields, and logs the status and body when the reply arrives.
 */
using System;
using System.Collections.Generic;
using BestHTTP;
using UnityEngine;


namespace EvteRio {
    public class HttpManager {
        private static readonly string Tag = "HttpManager";

        public HttpManager() {
        }


        public delegate void OnHTTPResponse(HTTPResponse httpResponse);

        //========================HttpClientHelper=============
        public static void Get(string url, OnHTTPResponse onResponse) {
            var request = new HTTPRequest(new Uri(url), (originalRequest, response) => { onResponse(response); });
            request.Send();
        }

        public static void Post(string url, Dictionary<string, string> fields, OnHTTPResponse onResponse) {
            Debug.Log("Post: " + url);
            foreach (var keyValuePair in fields) {
                Log.D(Tag, keyValuePair.Key + "=***");
            }

            var request = new HTTPRequest(new Uri(url), HTTPMethods.Post, (originalRequest, response) => {
                // The ?. operators let a null response be logged without throwing; onResponse
                // still receives that null.
                Log.D(Tag, originalRequest .Uri+ "; StatusCode=" + response?.StatusCode + "; Message=" + response?.Message);
                Log.D(Tag, "data=" + response?.DataAsText);
                onResponse(response);
            });
            foreach (var keyValuePair in fields) {
                request.AddField(keyValuePair.Key, keyValuePair.Value);
            }

            request.Send();
        }
    }
}
