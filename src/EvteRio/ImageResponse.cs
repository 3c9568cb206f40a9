/*
 * Wraps a captcha reply by decoding its body into a texture; image is null when the response is
 * missing.
 */
using BestHTTP;
using UnityEngine;

namespace EvteRio {
    public class ImageResponse : BaseResponse {

        public Texture2D image;

        public ImageResponse(HTTPResponse httpResponse) : base(httpResponse) {
            image = httpResponse?.DataAsTexture2D;
        }
    }
}
