/*
 * Fetches the release version record for a version code and passes it to the caller's callback.
 * Nothing is kept between calls, so each call makes a new request. The callback runs only when the
 * response arrives, parses and carries Code 0; every other outcome is only logged.
 */
using Google.Protobuf.Collections;
using Mirage.BestHttp;
using TalriRel.Event;
using QFramework;
using System;
using UnityEngine;

namespace TalriRel.Proxy.Version
{
    public class ReleaseVersion : Proxy, IReleaseVerion, IProxy
	{
        public const string Name = "Version.ReleaseVersion";

		public ReleaseVersion()
			: base(ReleaseVersion.Name)
		{
		}

        /// <summary>
        /// This override is empty and does not call base.OnRemove.
        /// </summary>
        public override void OnRemove()
        {
        }

        /// <summary>
        /// 请求发布版本数据
        /// </summary>
        /// <param name="versionCode">发布版本号（例如：100）</param>
        /// <param name="updateView">回调</param>
        public void GetReleaseVersion(int versionCode, Action<PackageVersion> updateView)
        {
            // A null callback returns before any request is sent.
            if (updateView == null)
            {
                return;
            }
            Protocol.MirageProtoRequest.RequestReleaseVersion(versionCode, response =>
            {
                if (response.IsSucess)
                {
                    GetPackageVersionRes getPackageVersionRes = FromProtoBuff<GetPackageVersionRes>(GetPackageVersionRes.Parser, response.Text);
                    if (getPackageVersionRes.Code == 0)
                    {
                        // The callback runs before the log line, so an exception thrown inside it
                        // skips the log.
                        updateView(getPackageVersionRes.PackageVersion);

                        Debug.LogFormat("ReleaseVersion : {0}", SerializeHelper.ToJson<PackageVersion>(getPackageVersionRes.PackageVersion));
                    }
                    else
                    {
                        Debug.LogFormat("data error !!!!  error code: {0} error msg:{1}",
                            getPackageVersionRes.Code, getPackageVersionRes.Msg);
                    }
                }
                else
                {
                    Debug.LogFormat("ReleaseVersion error {0}",
                                                 response.Error);
                    return;
                }
            });
        }

	}
}
