/*
 * Fetches one app's details by id and passes them to a callback.
 */
using System;

namespace TalriRel.Proxy.Common
{
    public interface IAppDetailInfo
    {
        void GetAppDetailInfo(string appId, Action<AppInfo> updateView);
    }
}
