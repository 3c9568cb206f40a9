/*
 * Small static helpers for a network check and for choosing an app button's caption.
 */
using QFramework;
using UnityEngine;

namespace TalriRel.Uitl
{
    public class Uitl
    {
        public Uitl()
        {
        }

        public static bool ConnectWifi()
        {
            return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        /// <summary>
        /// An installed app gets "PLAY" whatever its price. Otherwise a price of 0 gives "GET", and
        /// 4.99 gives "4.99", formatted by the current culture.
        /// </summary>
        public static string BtnGetCaption(string appName,double price)
        {
            if (QSingleton<Proxy.My.LocalAppsAdaptor>.Instance.IsInstalled(appName))
            {
                return "PLAY";
            }
            else if (price == 0)
            {
                return "GET";
            }

            return price.ToString();
        }

        public static bool IsInstalled(string appName)
        {
            return QSingleton<Proxy.My.LocalAppsAdaptor>.Instance.IsInstalled(appName);
        }

    }
}
