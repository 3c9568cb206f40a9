// Stand-in for BestHTTP's response: the status line and the reply bytes as text or as a picture.
using System.Text;
using UnityEngine;

namespace BestHTTP
{
    public class HTTPResponse
    {
        readonly byte[] m_Data;

        internal HTTPResponse(int statusCode, string message, byte[] data)
        {
            StatusCode = statusCode;
            Message = message;
            m_Data = data;
        }

        public int StatusCode { get; private set; }

        public string Message { get; private set; }

        public string DataAsText
        {
            get { return Encoding.UTF8.GetString(m_Data); }
        }

        public Texture2D DataAsTexture2D
        {
            get
            {
                var tex = new Texture2D(0, 0);
                tex.LoadImage(m_Data);
                return tex;
            }
        }
    }
}
