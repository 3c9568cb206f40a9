/*
 * Discovery contracts: one fetches the app categories, the other a category's app cards, and each
 * passes a protobuf repeated field to a callback.
 */
using Google.Protobuf.Collections;
using System;

namespace TalriRel.Proxy.Discovery
{
    public interface IAppCategorys
    {
        void GetAppCategorys(Action<RepeatedField<AppCategory>> updateView);
    }

    public interface IPageAppInfo
    {
        void GetPageAppInfo(string categoryId, int viewItemCount, Action<RepeatedField<AppCard>> updateView);
    }
}
