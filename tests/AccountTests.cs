/*
 * Drives the MirageAccountDemo scene through run.Player with ";"-separated commands and checks the
 * messages it shows, then checks the account reply parsers directly. Demo splits the steps and
 * runs them, Messages keeps only the "outputText: " lines of that output joined by "|", and
 * Register builds the command string that registers an account with the run's captcha and sent
 * code. Tests that read the server or set the environment make their own Run, while the others let
 * Messages make one. The theories feed USSResponse and MirageLoginResponse fixed status and body
 * pairs built by Reply.
 */
using System;
using System.Linq;
using System.Text;
using BestHTTP;
using EvteRio;
using Xunit;

namespace Tests
{
    public class AccountTests
    {
        const string Phone = "13800000000";
        /// <summary>
        /// The message expected after Phone logs in successfully; several tests end with it to
        /// prove which password is now in force.
        /// </summary>
        const string Logon = "登陆成功 UserId=" + Phone + " nickName=user10001";
        /// <summary>
        /// Built once from Register for Phone and password pw1; its closing show adds "注册成功" to
        /// Messages, and its trailing ";" lets further steps follow straight after it.
        /// </summary>
        static readonly string Registered = Register(Phone, "pw1");

        [Fact]
        public void CaptchaIsFetchedAtStartAndOnItsButton()
        {
            using (var run = new Run())
            {
                var output = Demo(run, "wait 0.2;show;click verifyImageButton;wait 0.2");
                // The show step reports the captcha picture with its size, 96x32.
                Assert.Contains("verifyImage: 96x32", output);
                Assert.Contains("GetVerifyImage isSuccess=True", output);
                // Two captchas reach the server: one fetched at start and one on the button click.
                Assert.Equal(2, run.Server.Captchas.Count);
            }
        }

        [Fact]
        public void NameCheckTellsNewFromRegistered()
        {
            // The first check, before registering, gives 无此用户; after Registered the same check
            // reports Phone as registered.
            Assert.Equal("无此用户。|注册成功|" + Phone + " 已注册.", Messages("click checkUserNameButton;wait 0.1;show;" + Registered + "click checkUserNameButton;wait 0.1;show"));
        }

        [Fact]
        public void SendCodeChecksTheCaptchaForMobileAndEmail()
        {
            using (var run = new Run())
            {
                Assert.Equal("校验码错误。|已发送短信验证码。|已发送验证邮件。", Messages(run, "type imageCodeInput WRONG;click sendCodeButton;wait 0.1;show;"
                    + "type imageCodeInput {captcha};click sendCodeButton;wait 0.1;show;type accountInput a@b.cn;click sendCodeButton;wait 0.1;show"));
                Assert.True(run.Server.SmsCodes.ContainsKey(Phone) && run.Server.SmsCodes.ContainsKey("a@b.cn"));
            }
        }

        [Fact]
        public void RegisterAsksForEachFieldAndTakesTheCode()
        {
            // Each click shows what is still missing: a type command with no text leaves the
            // account empty, then the password, then the code; the code "1" is refused before
            // Registered succeeds.
            Assert.Equal("请输入账号。|请输入密码。|请输入验证码|校验码错误或失效。|注册成功", Messages("type accountInput;click registerButton;show;type accountInput "
                + Phone + ";click registerButton;show;type passwordInput pw1;click registerButton;show;type mobileVerifyCodeInput 1;click registerButton;wait 0.1;show;" + Registered));
        }

        [Fact]
        public void LoginWithRightAndWrongPassword()
        {
            // wait 0.2 gives the login reply time to arrive before show; the wrong password yields
            // the server code USS-0101 with its text.
            Assert.Equal("请输入账号。|注册成功|请输入密码。|" + Logon + "|USS-0101 密码错误。", Messages("type accountInput;click loginButton;show;" + Registered + "type passwordInput;click loginButton;show;"
                + "type passwordInput pw1;click loginButton;wait 0.2;show;type passwordInput bad;click loginButton;wait 0.2;show"));
        }

        [Fact]
        public void LoginTellsWhenTheAccountServiceIsDown()
        {
            using (var run = new Run())
            {
                // Points the demo at a port from Run.FreePort; the asserted 1000 network error
                // shows nothing answers there.
                run.Env["MIRAGE_ACCOUNT_URL"] = "http://127.0.0.1:" + Run.FreePort() + "/Mirage/";
                // A longer wait than the other logins, so the failed connection is reported before
                // show.
                Assert.EndsWith("|1000 网络连接错误。", Messages(run, Registered + "type passwordInput pw1;click loginButton;wait 0.5;show"));
            }
        }

        [Fact]
        public void ForgotPasswordSetsANewOne()
        {
            // Messages in order: no account, registration, no picture code, code sent, no new
            // password, no code, password changed, and last a login with pw2 still in
            // passwordInput giving Logon.
            Assert.Equal("请输入账号。|注册成功|请输入图片验证码|发送成功，请在发送验证码框中输入手机验证码，密码栏输入新密码，点击确定修改密码。|请输入新密码。|请输入验证码|密码修改成功。|" + Logon,
                Messages("type accountInput;click forgotPassword;show;" + Registered + "type forgotPassword 忘记密码;type imageCodeInput;click forgotPassword;show;type imageCodeInput {captcha};click forgotPassword;wait 0.1;show;"
                + "type passwordInput;click forgotPassword;show;type passwordInput pw2;type mobileVerifyCodeInput;click forgotPassword;show;"
                + "type passwordInput pw2;type mobileVerifyCodeInput {code:" + Phone + "};click forgotPassword;wait 0.1;show;click loginButton;wait 0.2;show"));
        }

        [Fact]
        public void ModifyPasswordChecksTheOldOne()
        {
            // passwordInput holds the old password and newPasswordInput the new one; the wrong old
            // one is refused, the right one changes it, and the login with pw2 then gives Logon.
            Assert.Equal("注册成功|密码错误。|密码修改成功。|" + Logon, Messages(Registered + "type passwordInput bad;type newPasswordInput pw2;click editPasswordConfirm;wait 0.1;show;"
                + "type passwordInput pw1;click editPasswordConfirm;wait 0.1;show;type passwordInput pw2;click loginButton;wait 0.2;show"));
        }

        [Fact]
        public void DeviceLoginGivesTheDevicesAccountAndWechatItsMessage()
        {
            // Before registering, account info shows the device's guest account; after registering
            // and logging in it shows Phone, and btnWechatLogin only shows its message.
            Assert.Equal("userID=10001 nickName=guest10001|注册成功|userID=" + Phone + " nickName=user10002|微信登陆", Messages("click btnGetAccountInfo;wait 0.1;show;"
                + Registered + "click loginButton;wait 0.2;click btnGetAccountInfo;wait 0.1;show;click btnWechatLogin;show"));
        }

        [Fact]
        public void ProxyTestLogsInOnceTheAccountExists()
        {
            using (var run = new Run())
            {
                Assert.Contains("msg:无此用户。", run.Player("MirageProxyTest", "call OnLoginWithPhone", "wait 0.2"));
                // Registers in the same run, so the second proxy login finds the account the first
                // one did not.
                Demo(run, Register("10000000000", "<password>"));
                var output = run.Player("MirageProxyTest", "call OnLoginWithPhone", "wait 0.2");
                // On success msg is empty and is followed by the account JSON with the registered
                // number as userId.
                Assert.Contains("msg:\naccount:{\"userId\":\"10000000000\",\"nickName\":\"user10001\"", output);
            }
        }

        [Fact]
        public void LoginErrorsTellWrongCredentialsFromTooManyRequests()
        {
            Assert.Equal("用户名或密码错误。", EvritraErrorCode.ExplainCode(EvritraErrorCode.PID_PASSWORD_ERROR));
            Assert.Equal("请求太频繁，请稍后重试。", EvritraErrorCode.ExplainCode(EvritraErrorCode.LOCK_BY_FREQUENT_REQUEST));
        }

        [Theory]
        [InlineData(200, "", "0", "SUCCESS")]
        [InlineData(400, "<?xml version=\"1.0\"?><Error><Code>USS-0101</Code></Error>", "USS-0101", "密码错误。")]
        [InlineData(403, "{\"error\":{\"Code\":\"USS-0103\",\"Timestamp\":\"1\"}}", "USS-0103", "无此用户。")]
        [InlineData(400, "<?xml version=\"1.0\"?><Ok/>", "1001", "返回数据转换错误。")]
        [InlineData(400, "oops", "1001", "返回数据转换错误。")]
        [InlineData(500, "", "1000", "网络连接错误。")]
        [InlineData(0, null, "1000", "网络连接错误。")]
        public void UssResponseMapsStatusAndBody(int status, string body, string code, string message)
        {
            // Any 200 gives "0" and SUCCESS; an XML Error or a JSON error object gives its Code,
            // mapped to text such as USS-0101 to 密码错误; a body that is neither gives 1001; a 500
            // with empty body or no reply at all gives 1000. isSuccess follows status 200 alone.
            var response = new USSResponse(Reply(status, body));
            Assert.Equal(new[] { code, message }, new[] { response.errorCode, response.errorMessage });
            Assert.Equal(status == 200, response.isSuccess);
        }

        [Theory]
        [InlineData(200, "{\"errcode\":0,\"errmsg\":\"\",\"body\":\"{\\\"userId\\\":\\\"u1\\\",\\\"nickName\\\":\\\"n1\\\"}\"}", "0", "", "u1")]
        [InlineData(200, "{\"errcode\":102,\"errmsg\":\"login failed\",\"body\":null}", "102", "登录失败。", null)]
        [InlineData(200, "{\"errcode\":0,\"errmsg\":\"\",\"body\":\"oops\"}", "1001", "返回数据转换错误。", null)]
        [InlineData(200, "oops", "1001", "返回数据转换错误。", null)]
        [InlineData(502, "", "1000", "网络连接错误。", null)]
        [InlineData(0, null, "1000", "网络连接错误。", null)]
        public void MirageLoginResponseParsesTheReply(int status, string body, string code, string message, string userId)
        {
            // The reply's body field is itself a JSON string holding userId and nickName; errcode
            // 102 shows 登录失败 rather than the server's errmsg, and an unreadable outer or inner
            // body gives 1001. accountInfo is read on every row, so From must give one even for no
            // reply.
            var response = MirageLoginResponse.From(Reply(status, body));
            Assert.Equal(new[] { code, message, userId }, new[] { response.errcode, response.errmsg, response.accountInfo.userId });
            // nickName is set only on the row whose inner body parsed.
            Assert.Equal(userId == null ? null : "n1", response.accountInfo.nickName);
        }

        static HTTPResponse Reply(int status, string body)
        {
            // A null body means no response object at all, which the 0/null rows use; the status
            // is then unused.
            return body == null ? null : new HTTPResponse(status, "", Encoding.UTF8.GetBytes(body));
        }

        // Registers through the demo with this run's captcha and the code the server sends.
        static string Register(string name, string password)
        {
            // The captcha is typed before sendCodeButton, which has the server send the code that
            // {code:NAME} fills in, and registerButton comes last, after the password.
            return "type accountInput " + name + ";type imageCodeInput {captcha};click sendCodeButton;type mobileVerifyCodeInput {code:" + name
                + "};type passwordInput " + password + ";click registerButton;wait 0.1;show;";
        }

        // The demo's messages, one per show, joined by "|"; without a run, on a fresh server.
        static string Messages(string steps)
        {
            using (var run = new Run())
                return Messages(run, steps);
        }

        static string Messages(Run run, string steps)
        {
            // Keeps lines starting with the 12-character prefix "outputText: " and strips it, so
            // "outputText: 注册成功" becomes "注册成功".
            return string.Join("|", Demo(run, steps).Split('\n').Where(l => l.StartsWith("outputText: ")).Select(l => l.Substring(12)));
        }

        // Runs the demo with ";"-separated commands ({captcha} and {code:NAME} filled in by run.Player).
        static string Demo(Run run, string steps)
        {
            // A trailing ";", as Register leaves, gives an empty last command.
            return run.Player("MirageAccountDemo", steps.Split(';'));
        }
    }
}
