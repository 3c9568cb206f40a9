/*
 * Exposes one shared instance whose methods report their results only through the callback the
 * caller supplies. Login is the one chained flow: it calls GetTGT, then GetST with the ticket
 * value, then MirageAccountService.UserLogin with the second ticket. If either ticket step fails,
 * the chain stops and a MirageLoginResponse built here is returned. Verify-code requests send the
 * VerifyType as its integer value. GetAccountInfo takes no name at all and goes through
 * MirageAccountService.DeviceLogin.
 */
using System;


namespace EvteRio {
    /// <summary>
    /// Singleton facade that maps mobile/e-mail variants onto EvritraService calls by passing the
    /// name type string.
    /// </summary>
    public class AccountManager {
        private static readonly string Tag = "AccountManager";
        private static readonly string TypeMobile = "msisdn";
        private static readonly string TypeEmail = "email";
        private static readonly string QQ = "qqsns";

        /// <summary>
        /// Created when the class is first used; with the constructor private, outside code can
        /// only reach the class through this field.
        /// </summary>
        public static readonly AccountManager Instance = new AccountManager();

        private AccountManager() { }

        /// <summary>
        /// 检查手机是否已经注册
        /// </summary>
        public void IsMobileRegistered(string number, Action<USSResponse> onResponse) {
            // The lambda hands the service's USSResponse to the caller unchanged; the other
            // wrappers that take a USSResponse callback follow the same pattern.
            EvritraService.GetIsExistBtName(TypeMobile, number, response => { onResponse.Invoke(response); });
        }

        /// <summary>
        ///  检查邮箱是否已经注册
        /// </summary>
        public void IsEmailRegistered(string email, Action<USSResponse> onResponse) {
            EvritraService.GetIsExistBtName(TypeEmail, email, response => { onResponse.Invoke(response); });
        }

        /// <summary>
        /// 获取验证图片
        /// </summary>
        public void GetVerifyImage(Action<ImageResponse> onGetImage) {
            EvritraService.GetImage(response => { onGetImage.Invoke(response); });
        }

        /// <summary>
        /// 验证类型
        /// </summary>
        public enum VerifyType {
            Register = 1, //立即注册
            ForgotPassword = 2, // 忘记密码
            ChangeAccountBefore = 3, //已有绑定账号换绑，验证原账号
            ChangeAccountAfter = 4, // 已有绑定账号换绑，验证要换绑定账号
            BindExtendAccount = 5 // 绑定扩展账号
        }

        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="verifyType">注册 忘记密码 换绑等</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="verifyImageCode">图片验证码</param>
        public void SendMobileVerifyCode(VerifyType verifyType, string mobile, string verifyImageCode,
            Action<USSResponse> onResponse) {
            // Example: VerifyType.ForgotPassword goes out as 2, together with TypeMobile, the
            // number and the image code typed by the user.
            EvritraService.SendSmsCode((int) verifyType, TypeMobile, mobile, verifyImageCode,
                response => { onResponse.Invoke(response); });
        }

        /// <summary>
        /// 获取邮箱验证码
        /// </summary>
        /// <param name="verifyType">注册 忘记密码 换绑等</param>
        /// <param name="email">邮箱号码</param>
        /// <param name="verifyImageCode">图片验证码</param>
        public void SendEmailVerifyCode(VerifyType verifyType, string email, string verifyImageCode,
            Action<USSResponse> onResponse) {
            // E-mail codes use the same SendSmsCode call as mobile codes; only the name type
            // string differs.
            EvritraService.SendSmsCode((int) verifyType, TypeEmail, email, verifyImageCode,
                response => { onResponse.Invoke(response); });
        }

        /// <summary>
        /// 使用手机号登录
        /// </summary>
        public void LoginWithMobile(string mobile, string password, Action<MirageLoginResponse> onResponse) {
            Login(TypeMobile, mobile, password, onResponse);
        }

        /// <summary>
        ///  使用邮箱登录
        /// </summary>
        public void LoginWithEmail(string email, string password, Action<MirageLoginResponse> onResponse) {
            Login(TypeEmail, email, password, onResponse);
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void Login(string nameType, string name, string password, Action<MirageLoginResponse> onResponse) {
            // Step one gets a TGT from the name type, name and password. On failure the caller
            // receives a MirageLoginResponse with the TGT error code and the errmsg from
            // EvritraErrorCode.ExplainCode, which is empty for codes it does not list. Its
            // accountInfo is a new, empty AccountInfo rather than null. The return ends the chain.
            EvritraService.GetTGT(nameType, name, password, tgtResponse => {
                if (!tgtResponse.isSuccess) {
                    var loginResponse = new MirageLoginResponse();
                    loginResponse.errcode = tgtResponse.errorCode;
                    loginResponse.errmsg = EvritraErrorCode.ExplainCode(loginResponse.errcode);
                    loginResponse.accountInfo = new AccountInfo();
                    onResponse.Invoke(loginResponse);
                    return;
                }

                // Runs only after a successful TGT. Its ticket value is exchanged for an ST, and
                // an ST failure is reported in the same shape as a TGT failure. On success, the
                // caller's callback is passed straight to UserLogin, so the final response comes
                // from MirageAccountService.
                EvritraService.GetST(tgtResponse.ticketInfo.Value, stResponse => {
                    if (!stResponse.isSuccess) {
                        var loginResponse = new MirageLoginResponse();
                        loginResponse.errcode = stResponse.errorCode;
                        loginResponse.errmsg = EvritraErrorCode.ExplainCode(loginResponse.errcode);
                        loginResponse.accountInfo = new AccountInfo();
                        onResponse.Invoke(loginResponse);
                        return;
                    }
                    // 使用ST调用新登录接口，返回mirage的id与token
                    MirageAccountService.UserLogin(stResponse.ticketInfo.Value, onResponse);
                });
            });
        }

        /// <summary>
        /// 手机号注册
        /// </summary>
        public void RegisterMobile(string mobile, string password, string mobileVerifyCode, Action<USSResponse> onResponse) {
            // RegLogin takes the verify code before the password, the reverse of this method's own
            // parameter order; onResponse is passed directly, without a forwarding lambda.
            EvritraService.RegLogin(TypeMobile, mobile, mobileVerifyCode, password, onResponse);
        }

        /// <summary>
        /// 邮箱注册
        /// </summary>
        public void RegisterEmail(string email, string password, string emailVerifyCode, Action<USSResponse> onResponse) {
            EvritraService.RegLogin(TypeEmail, email, emailVerifyCode, password, onResponse);
        }

        /// <summary>
        /// 手机号忘记密码
        /// </summary>
        public void ForgotMobilePassword(string mobile, string code, string newpassword, Action<USSResponse> onResponse) {
            // Expects the code requested with VerifyType.ForgotPassword and the new password; the
            // old password is not needed.
            EvritraService.ForgotPassword(TypeMobile, mobile, code, newpassword, onResponse);
        }

        /// <summary>
        /// 邮箱忘记密码
        /// </summary>
        public void ForgotEmailPassword(string email, string code, string newpassword, Action<USSResponse> onResponse) {
            EvritraService.ForgotPassword(TypeEmail, email, code, newpassword, onResponse);
        }

        /// <summary>
        /// 手机号密码修改
        /// </summary>
        public void ModifyMobilePassword(string mobile, string password, string newpassword,
            Action<USSResponse> onResponse) {
            // Changes a password by supplying the current one; no verify code is involved.
            EvritraService.ModifyPassword(TypeMobile, mobile, password, newpassword, onResponse);
        }

        /// <summary>
        /// 邮箱密码修改
        /// </summary>
        public void ModifyEmailPassword(string email, string password, string newpassword,
            Action<USSResponse> onResponse) {
            EvritraService.ModifyPassword(TypeEmail, email, password, newpassword, onResponse);
        }

        public void GetAccountInfo(Action<MirageLoginResponse> onResponse) {
            // Reads no account name or password. The result arrives in the same
            // MirageLoginResponse shape that Login produces.
            MirageAccountService.DeviceLogin(onResponse);
        }
    }
}
