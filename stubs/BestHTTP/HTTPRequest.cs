// Stand-in for BestHTTP's request: a real GET or form POST whose callback reaches the main loop on a later frame.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    /// <summary>
    /// This stub has only Get and Post. BestHTTP's enum also has Head, Put, Delete and other
    /// methods.
    /// </summary>
    public enum HTTPMethods
    {
        Get = 0,
        Post = 2,
    }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly HTTPMethods m_Method;
        readonly OnRequestFinishedDelegate m_Callback;
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback)
        {
        }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            m_Method = methodType;
            m_Callback = callback;
        }

        public Uri Uri { get; private set; }

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        // A request that gets no reply (no connection) hands the callback a null response.
        public HTTPRequest Send()
        {
            PlayerLoop.BeginWork();
            Task.Run(async () =>
            {
                HTTPResponse response = null;
                try
                {
                    using (var reply = m_Method == HTTPMethods.Post
                        ? await s_Client.PostAsync(Uri, new FormUrlEncodedContent(m_Fields))
                        : await s_Client.GetAsync(Uri))
                    {
                        response = new HTTPResponse((int)reply.StatusCode, reply.ReasonPhrase, await reply.Content.ReadAsByteArrayAsync());
                    }
                }
                catch (Exception)
                {
                }
                PlayerLoop.Post(() => m_Callback(this, response), true);
            });
            return this;
        }
    }
}
