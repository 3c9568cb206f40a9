/*
 * Home contracts that fetch banners and app recommendations, each handed to a callback as a
 * protobuf repeated field.
 */
using Google.Protobuf.Collections;
using System;

namespace TalriRel.Proxy.Home
{
    public interface IBannerInfo
    {
        void GetBanner(Action<RepeatedField<Banner>> updateView);
    }

    public interface IAppRecommends
    {
        void GetAppRecommends(Action<RepeatedField<AppRecommend>> updateView);
    }
}
