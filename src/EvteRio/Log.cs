/*
 * Writes Unity console messages prefixed with a bracketed tag, e.g. D("Net", "ok") logs "[Net]
 * ok".
 */
using UnityEngine;

namespace EvteRio {
    public class Log {
        public static void D(string tag, string log) {
            Debug.Log("[" + tag + "] " + log);
        }

        public static void E(string tag, string log) {
            Debug.LogError("[" + tag + "] " + log);
        }
    }
}
