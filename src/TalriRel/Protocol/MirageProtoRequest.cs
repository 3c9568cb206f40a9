/*
 * Static helpers that each build a form-field dictionary for one server endpoint and pass it to
 * the RequestAcquire singleton, together with a relative path and the caller's callback. Every
 * request here uses HTTP POST, and eight of the ten add deviceType set to android. Numbers are
 * sent as their ToString text. No method reads or changes the result; the callback is handed to
 * RequestServer unchanged.
 */
using BestHTTP;
using Mirage.BestHttp;
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalriRel.Protocol
{
    /// <summary>
    /// Mirage Protocol 客户端请求
    /// </summary>
	public class MirageProtoRequest
	{
        private static readonly string csHomeBannerUrl = "Mirage/home/getHomeBanners";
        public static void RequestHomeBanner(Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");

            QSingleton<RequestAcquire>.Instance.RequestServer(csHomeBannerUrl, 
                HTTPMethods.Post, fields, callback);
        }

        private static readonly string csHomeAppRecommendsUrl = "Mirage/home/getAppRecommends";
        public static void RequestHomeAppRecommends(Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");

            QSingleton<RequestAcquire>.Instance.RequestServer(csHomeAppRecommendsUrl, HTTPMethods.Post, fields, callback);
        }

        private static readonly string csDiscoveryCategorysUrl = "Mirage/app/getAppCategorys";
        public static void RequestDiscoveryAppCategorys(Action<RequestResult> callback)
        {
            // Passes null instead of a field dictionary, so unlike most requests here no
            // deviceType is added.
            QSingleton<RequestAcquire>.Instance.RequestServer(csDiscoveryCategorysUrl,
                 HTTPMethods.Post, null, callback);
        }

        private static readonly string csDiscoveryPageAppInfoUrl = "Mirage/app/pageAppInfo";
        /// <summary>
        /// Paging values go out as decimal text, so pageNo 2 and pageSize 20 become the fields "2"
        /// and "20". categoryId is sent under the name catId.
        /// </summary>
        public static void RequestDiscoveryPageAppInfo(string categoryId, int pageNo, int pageSize, Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            fields.Add("catId", categoryId);
            fields.Add("pageNo", pageNo.ToString());
            fields.Add("pageSize", pageSize.ToString());

            QSingleton<RequestAcquire>.Instance.RequestServer(csDiscoveryPageAppInfoUrl,HTTPMethods.Post, fields, callback);
        }

        private static readonly string csAppDetailInfoUrl = "Mirage/app/getAppInfo";
        public static void RequestAppDetailInfo(string appId, Action<RequestResult> callback)
        {
            // Sends only appId, without deviceType. AppDetailInfo calls this on a cache miss and
            // decodes the reply as GetAppInfoRes.
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("appId", appId);
            QSingleton<RequestAcquire>.Instance.RequestServer(csAppDetailInfoUrl, HTTPMethods.Post, fields, callback);
        }

        private static readonly string csMyGamesUrl = "Mirage/user/getMyGames";
        /// <summary>
        /// userId is added alongside deviceType as given, with no null or empty check here.
        /// </summary>
        public static void RequestMyGames(string userId,Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            fields.Add("userId", userId);
            QSingleton<RequestAcquire>.Instance.RequestServer(csMyGamesUrl,HTTPMethods.Post, fields, callback);
        }

        private static readonly string csLocalAppsUrl = "Mirage/user/getAppByPkg";
        public static void RequestLocalApps(List<string> appPkgs,Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            // Package names are joined with commas, so a list of "a.b" and "c.d" becomes
            // "a.b,c.d". An empty list sends an empty string, and a null list throws before any
            // request is made.
            fields.Add("packageName", string.Join(",",appPkgs.ToArray()));
            QSingleton<RequestAcquire>.Instance.RequestServer(csLocalAppsUrl, HTTPMethods.Post, fields, callback);
        }

        private static readonly string csAddMyGamesUrl = "Mirage/user/addMyGames";
        public static void RequestAddMyGames(string userId,string appId,int status,Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            fields.Add("userId", userId);
            fields.Add("appId", appId);
            // status is not checked here and goes out as integer text; for example, 1 becomes "1".
            fields.Add("status", status.ToString());
            QSingleton<RequestAcquire>.Instance.RequestServer(csAddMyGamesUrl, HTTPMethods.Post, fields, callback);
        }

        private static readonly string csFQAHelpUrl = "Mirage/user/getFqaHelpList";
        public static void RequestFQA(int fqaType,Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            // fqaType is sent under the field name questionType.
            fields.Add("questionType", fqaType.ToString());
            QSingleton<RequestAcquire>.Instance.RequestServer(csFQAHelpUrl, HTTPMethods.Post, fields, callback);
        }

        private static readonly string csReleaseVersionUrl = "Mirage/app/getPackageVersion";
        public static void RequestReleaseVersion(int versionCode, Action<RequestResult> callback)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("deviceType", "android");
            // versionCode is sent as its decimal text; for example, 12 becomes "12".
            fields.Add("versionCode", versionCode.ToString());
            QSingleton<RequestAcquire>.Instance.RequestServer(csReleaseVersionUrl,
                HTTPMethods.Post, fields, callback);
        }
    }
}
