/*
 * Sends an HTTP request to the catalogue server and hands the outcome to a callback as a
 * RequestResult. RequestServer joins a base URL with a relative path, adds the given fields and
 * sends the request. The base comes from an environment variable or a fixed default. The
 * completion handler turns a missing response, or the status, text and message of a reply, into
 * the result.
 */
using BestHTTP;
using QFramework;
using System;
using System.Collections.Generic;

namespace Mirage.BestHttp
{
    public class RequestResult
    {
        public bool IsSucess;
        public string Text;
        public string Error;
        public int StatusCode;
    }

    /// <summary>
    /// Sends catalogue requests to the server base URL and hands each reply back as a RequestResult.
    /// </summary>
    public class RequestAcquire : QSingleton<RequestAcquire>
    {
        // The catalogue shares the account server's host; MIRAGE_CATALOG_URL points it elsewhere.
        private static readonly string ServerBase = Environment.GetEnvironmentVariable("MIRAGE_CATALOG_URL") ?? "http://test.mirage-account.example:8081/";

        private RequestAcquire() { }

        public void RequestServer(string relativePath, HTTPMethods method, Dictionary<string, string> fields, Action<RequestResult> callback)
        {
            // This is plain string joining, and the default base already ends in a slash, so
            // relativePath should have no leading slash.
            var request = new HTTPRequest(new Uri(ServerBase + relativePath), method, (originalRequest, response) =>
            {
                var result = new RequestResult();
                // When no response arrived, IsSucess stays false, StatusCode stays 0 and Text
                // stays null.
                if (response == null)
                {
                    result.Error = "no response from " + originalRequest.Uri;
                }
                else
                {
                    result.StatusCode = response.StatusCode;
                    result.IsSucess = response.StatusCode >= 200 && response.StatusCode < 300;
                    result.Text = response.DataAsText;
                    // Example: a 404 reply with the message Not Found gives the Error "404 Not
                    // Found", while a 2xx reply leaves Error null.
                    result.Error = result.IsSucess ? null : response.StatusCode + " " + response.Message;
                }
                callback(result);
            });
            if (fields != null)
            {
                foreach (var field in fields)
                {
                    request.AddField(field.Key, field.Value);
                }
            }
            request.Send();
        }
    }
}
