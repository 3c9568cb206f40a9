// Stand-in for UnityEngine.WWW: a real GET (or a file:// read) whose result reaches the main loop on a later frame.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        bool m_Done;

        public WWW(string url)
        {
            this.url = url;
            PlayerLoop.BeginWork();
            Task.Run(async () =>
            {
                byte[] data = new byte[0];
                string err = null;
                try
                {
                    var uri = new Uri(url);
                    if (uri.IsFile)
                    {
                        data = File.ReadAllBytes(uri.LocalPath);
                    }
                    else
                    {
                        using (var reply = await s_Client.GetAsync(uri))
                        {
                            data = await reply.Content.ReadAsByteArrayAsync();
                            if (!reply.IsSuccessStatusCode) err = (int)reply.StatusCode + " " + reply.ReasonPhrase;
                        }
                    }
                }
                catch (Exception e)
                {
                    err = e.Message;
                }
                PlayerLoop.Post(() =>
                {
                    bytes = data;
                    error = err;
                    m_Done = true;
                }, true);
            });
        }

        public string url { get; private set; }

        public string error { get; private set; }

        public byte[] bytes { get; private set; }

        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        /// <summary>
        /// Does nothing here; Unity's Dispose also aborts a download in progress.
        /// </summary>
        public void Dispose()
        {
        }

        public override bool keepWaiting
        {
            get { return !m_Done; }
        }
    }
}
