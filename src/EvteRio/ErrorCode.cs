/*
 * Gives each server or client error code a named constant and turns a code into a Chinese message
 * for display. The codes fall into three groups: USS strings such as "USS-0101", the two
 * non-prefixed codes "1000" and "1001", and short numeric Mirage codes, with "0" for success.
 * ExplainCode fills its lookup table on its first call and answers from that table afterwards. It
 * returns an empty string for anything it cannot look up. EvritraErrorCode covers only the USS
 * group; this table also holds the success, 1000/1001 and Mirage codes.
 */
using System.Collections.Generic;

namespace EvteRio {
    /// <summary>
    /// Error code table covering USS codes, local network/parse codes, and Mirage service codes;
    /// the same USS codes also appear in EvritraErrorCode.
    /// </summary>
    public class ErrorCode {
        //USS 错误码
        public const string SUCCESS = "0";
        /// <summary>
        /// These have no USS- prefix and share one key space with "0" and the Mirage codes below,
        /// so each string must stay distinct across all groups.
        /// </summary>
        public const string CONNECT_ERROR = "1000"; //网络连接错误
        public const string FORMAT_ERROR = "1001"; //转换错误

        /// <summary>
        /// Declared const, so these values can be used as switch case labels and are compiled into
        /// the code that refers to them.
        /// </summary>
        public const string USER_NAME_ERROR = "USS-0100"; //非手机/邮箱
        public const string PASSWORD_ERROR = "USS-0101"; //密码不正确
        public const string USER_NAME_NOT_EXIST = "USS-0103"; //用户不存在
        public const string USER_NAME_EXIST = "USS-0104"; //用户名已存在
        public const string ACCOUNT_NOT_ACTIVE = "USS-0105"; //帐号没有被激活
        public const string ACCOUNT_DISABLE = "USS-0111"; //帐号被禁用
        public const string USS_0112 = "USS-0112"; //设备注册在SDI系统中校验不合法
        public const string PASSWORD_TYPE_ERROR = "USS-0113"; //修改密码：密码类型错误

        public const string REALM_ERROR = "USS-0121"; //无效的Realm
        public const string REALM_NOT_SUPPERT = "USS-0122"; //此服务不支持该Realm
        public const string SERVICE_REFUSE = "USS-0123"; //该服务无权访问
        public const string INVALID_TGT = "USS-0120"; //TGT失效，检查TGT是否被注销或失效
        public const string INVALID_REQUESTED_DATA = "USS-0135"; //无效的请求参数

        public const string VERIFY_CODE_ERROR = "USS-0140"; //校验码错误
        public const string LINK_OUT_DATA = "USS-0141"; //链接已过期
        public const string LOCK_BY_FREQUENT_REQUEST = "USS-0151"; //锁定，请求次数过于频繁
        public const string USS_0160 = "USS-0160"; //验证码为空
        public const string PID_PASSWORD_ERROR = "USS-0161"; //用户名或密码错误
        public const string BIND_PID_ERROR = "USS-0162"; //bindpid 无效
        public const string BIND_PID_DISABLE = "USS-0163"; //bindpid 被禁用
        public const string PASSWORD_FORMAT_ERROR = "USS-0170"; //密码格式错误
        public const string ALREADY_VERIFY = "USS-0180"; //已经校验
        public const string VERIFY_CODE_ERROR2 = "USS-0181"; //校验码错误或失效
        public const string USS_0540 = "USS-0540"; //无效的lpsust
        public const string USS_0542 = "USS-0542"; //未提供lpsust信息
        public const string USS_0606 = "USS-0606"; //非法callback
        public const string USS_0607 = "USS-0607"; //非法验证串-signature无效
        public const string USS_0608 = "USS-0608"; //非法验证串-nonce无效
        public const string USS_0700 = "USS-0700"; //服务暂不可用，请尝试

        //Mirage 错误码
        public const string MIRAGE_PARAM_ERRPR = "101"; //参数错误
        /// <summary>
        /// Keys are matched as exact strings, so " 102" or "0102" finds no entry and yields an
        /// empty explanation.
        /// </summary>
        public const string MIRAGE_LOGIN_ERROR = "102"; //登录失败
        public const string MIRAGE_TOKEN_ERROR = "103"; //token验证失败
        public const string MIRAGE_SERVICE_ERROR = "500"; //服务器内部异常

        /// <summary>
        /// Null until the first ExplainCode call fills it. Because it is public and static, any
        /// code can replace it, and a non-null value assigned from outside skips the lazy fill.
        /// </summary>
        public static Dictionary<string,string> mErrorExplain;

        /// <summary>
        /// Example: ExplainCode("USS-0151") returns the text added for LOCK_BY_FREQUENT_REQUEST,
        /// and ExplainCode("102") the text for MIRAGE_LOGIN_ERROR. ExplainCode("999"), null and ""
        /// all return string.Empty.
        /// </summary>
        public static string ExplainCode(string code) {

            // Built on the first call only; later calls find the table non-null and go straight to
            // the lookup.
            if (mErrorExplain == null) {
                // Dictionary.Add throws ArgumentException on a repeated key, so a new constant
                // needs a code no other entry uses. Each of the 36 constants above gets exactly
                // one entry here.
                mErrorExplain = new Dictionary<string, string>();
                mErrorExplain.Add(SUCCESS,"SUCCESS");
                mErrorExplain.Add(CONNECT_ERROR,"网络连接错误。");
                mErrorExplain.Add(FORMAT_ERROR,"返回数据转换错误。");
                mErrorExplain.Add(USER_NAME_ERROR,"无效的用户名，请需要检查用户名格式是否正确。");
                mErrorExplain.Add(PASSWORD_ERROR,"密码错误。");
                mErrorExplain.Add(USER_NAME_NOT_EXIST,"无此用户。");
                mErrorExplain.Add(USER_NAME_EXIST,"用户名已存在，不允许重复注册。");
                mErrorExplain.Add(ACCOUNT_NOT_ACTIVE,"帐号必须激活后才能登录。");
                mErrorExplain.Add(ACCOUNT_DISABLE,"帐号已被关闭");
                mErrorExplain.Add(USS_0112,"设备注册在SDI系统中校验不合法。");
                mErrorExplain.Add(PASSWORD_TYPE_ERROR,"密码类型错误");
                mErrorExplain.Add(REALM_ERROR,"无效的realm。");
                mErrorExplain.Add(REALM_NOT_SUPPERT,"此服务不支持该realm。");
                mErrorExplain.Add(SERVICE_REFUSE,"该服务无权访问。");
                mErrorExplain.Add(INVALID_TGT,"无效的Ticket。");
                mErrorExplain.Add(INVALID_REQUESTED_DATA,"无效的请求参数。");
                mErrorExplain.Add(VERIFY_CODE_ERROR,"校验码错误。");
                mErrorExplain.Add(LINK_OUT_DATA,"链接已过期。");
                mErrorExplain.Add(USS_0160,"验证码为空。");
                mErrorExplain.Add(LOCK_BY_FREQUENT_REQUEST,"请求太频繁，请稍后重试。");
                mErrorExplain.Add(PID_PASSWORD_ERROR,"用户名或密码错误。");
                mErrorExplain.Add(BIND_PID_ERROR,"bindpid无效。");
                mErrorExplain.Add(BIND_PID_DISABLE,"bindpid已被disable。");
                mErrorExplain.Add(PASSWORD_FORMAT_ERROR,"密码格式错误。");
                mErrorExplain.Add(ALREADY_VERIFY,"已经校验。");
                mErrorExplain.Add(VERIFY_CODE_ERROR2,"校验码错误或失效。");
                mErrorExplain.Add(USS_0540,"无效的lpsust。");
                mErrorExplain.Add(USS_0542,"未提供lpsust信息。");
                mErrorExplain.Add(USS_0606,"无效的回调地址。");
                mErrorExplain.Add(USS_0607,"无效的签名。");
                mErrorExplain.Add(USS_0608,"无效的验证随机数。");
                mErrorExplain.Add(USS_0700,"服务暂不可用，请稍后重试。");
                mErrorExplain.Add(MIRAGE_PARAM_ERRPR,"参数错误。");
                mErrorExplain.Add(MIRAGE_LOGIN_ERROR,"登录失败。");
                mErrorExplain.Add(MIRAGE_TOKEN_ERROR,"token验证失败。");
                mErrorExplain.Add(MIRAGE_SERVICE_ERROR,"服务器内部异常。");
            }
            // Null is tested first because ContainsKey(null) throws ArgumentNullException. Empty
            // and unknown codes return string.Empty instead of throwing, so the result can be
            // shown as is.
            if (code == null || code.Equals(string.Empty) || !mErrorExplain.ContainsKey(code)) {
                return string.Empty;
            }
            // The ?? only matters if a null value was put into the public table from outside;
            // every entry added above is non-null.
            return mErrorExplain[code] ?? string.Empty;
        }
    }
}
