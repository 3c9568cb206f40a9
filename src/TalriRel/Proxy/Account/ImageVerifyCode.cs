/*
 * Fetches the image verification code from AccountManager and passes only its texture to the
 * caller. Unlike the other account proxies, it does not check the callback for null.
 */
using EvteRio;
using System;
using UnityEngine;

namespace TalriRel.Proxy.Account
{
    //登录-图片验证码
	public class ImageVerifyCode : Proxy,IImageVerifyCode
	{
        public const string Name = "Account.ImageVerifyCode";

        public ImageVerifyCode() : base(ImageVerifyCode.Name) { }

        public void GetImageVerifyCode(Action<Texture2D> response)
        {
            AccountManager.Instance.GetVerifyImage(x=> 
            {
                response(x.image);
            });
        }
    }

}
