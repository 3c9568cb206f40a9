/*
 * Defines the numeric error codes used by the Mirage response types. ExplainCode maps a code to
 * its Chinese message from a table built on first use.
 */
using System.Collections.Generic;
using UnityEngine;

namespace EvteRio {
    public class MirageErrorCode {
        /// <summary>
        /// 连接出现异常
        /// </summary>
        public static readonly int CONNECT_ERROR = 1000;
        /// <summary>
        /// json转换异常
        /// </summary>
        public static readonly int JSON_ERROR = 1001;
        /// <summary>
        /// 参数错误
        /// </summary>
        public static readonly int PARAM_ERRPR = 101;
        /// <summary>
        /// 登录错误
        /// </summary>
        public static readonly int LOGIN_ERROR = 102;
        /// <summary>
        /// token验证失败
        /// </summary>
        public static readonly int TOKEN_ERROR = 103;
        /// <summary>
        /// 权限不足
        /// </summary>
        public static readonly int CODE_104 = 104;
        /// <summary>
        /// 服务器内部异常
        /// </summary>
        public static readonly int CODE_500 = 500;

        /// <summary>
        /// Built lazily on the first ExplainCode call and kept afterwards; each constant appears
        /// once, so the Add calls cannot collide.
        /// </summary>
        private static Dictionary<int, string> mErrorExplain;

        /// <summary>
        /// Returns the message for a known code and an empty string otherwise: 103 gives the
        /// token-failure message, while 200 gives "".
        /// </summary>
        public static string ExplainCode(int code) {
            if (mErrorExplain == null) {
                mErrorExplain = new Dictionary<int, string>();
                mErrorExplain.Add(CONNECT_ERROR, "连接错误。");
                mErrorExplain.Add(JSON_ERROR, "JSON转换错误。");
                mErrorExplain.Add(PARAM_ERRPR, "参数错误。");
                mErrorExplain.Add(LOGIN_ERROR, "登录失败。");
                mErrorExplain.Add(TOKEN_ERROR, "token验证失败。");
                mErrorExplain.Add(CODE_104, "权限不足。");
                mErrorExplain.Add(CODE_500, "服务器内部异常。");
            }
            if (!mErrorExplain.ContainsKey(code)) {
                return string.Empty;
            }
            return mErrorExplain[code];
        }
    }
}
