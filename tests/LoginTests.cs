/*
 * Drives the app's sign-in, sign-up and password-reset screens end to end by starting the player
 * through Run with typed command scripts, then matching the text each "show" prints. A second
 * class checks the password rules, a refusing register proxy and the login state machine in
 * process. Every player script begins with ToSignIn's steps. Each Run keeps one server and one
 * data directory across its Player calls, so an account registered by one call can sign in during
 * the next. Verification codes are typed as {code:NUMBER} placeholders, which Run fills in from
 * the SMS codes the server has sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using QFramework;
using TalriRel.Proxy;
using TalriRel.Proxy.Account;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Code is a placeholder, not a code. Run.Player swaps {code:13900001111} for a code the
        /// server sent to that number that this Run has not used yet, waiting until one exists. A
        /// reset after Register therefore types the newly sent code, not the first one.
        /// </summary>
        const string Phone = "13900001111", Password = "abc12345", Code = "{code:" + Phone + "}";
        /// <summary>
        /// Toast is the start of the hint field's line in a show dump, so Toast plus a quoted
        /// message checks what the hint says. Home is the bottom bar's line, printed while the home
        /// screen is up.
        /// </summary>
        const string Toast = "ComVerify/text_Hint GTextField text=", Home = "Main_Home/Bottom_home GComponent";
        /// <summary>
        /// Waits out start-up, cancels the update popup, opens the My tab and taps the sign-in
        /// button, ending on the sign-in screen.
        /// </summary>
        static readonly string[] ToSignIn = { "wait 2", "tap ItemPopUpdate/btn_Cancel", "wait 0.5", "tap Main_Home/Bottom_home/my", "wait 1",
            "tap Main_Home/CommonContent/Main/com_login/btn_down", "wait 0.5" };
        /// <summary>
        /// From the sign-in screen, opens sign-up, types the shared number and asks for a code, so
        /// the server records one for Run to fill in.
        /// </summary>
        static readonly string[] ToSignUp = { "tap Main/btn_register", "wait 0.5", "type Main/text_InputPhone " + Phone, "tap Main/btn_Getverification", "wait 0.5" };

        // From the app's start through the My tab's sign-in button, then the commands.
        static string SignIn(Run run, params string[] commands)
        {
            // Each call starts a fresh player process, so every script must begin from app start;
            // only the server and the data directory carry over between calls.
            var output = run.Player("AppMainScene", ToSignIn.Concat(commands).ToArray());
            // Any "Error: " text from the player fails the test here, before a caller looks at its
            // shows.
            Assert.DoesNotContain("Error: ", output);
            return output;
        }


        /// <summary>
        /// Completes sign-up for Phone with its code and Password, so later Player calls in the
        /// same Run find the account on the server.
        /// </summary>
        static void Register(Run run)
        {
            SignIn(run, ToSignUp.Concat(new[] { "type Main/text_InputVerifyCode " + Code, "type Main/text_InputPassword " + Password, "tap Main/btn_signin", "wait 0.5" }).ToArray());
        }

        /// <summary>
        /// Walks the sign-in screen through an empty submit, a wrong password with both buttons of
        /// the error popup, the right password, and then a second sign-in with a wrong password
        /// while signed in. shows[0] follows the empty submit, shows[1] the wrong password,
        /// shows[2] the popup's try button, shows[3] its forget button, shows[4] the right password
        /// and shows[5] the second sign-in.
        /// </summary>
        [Fact]
        public void SignInTakesTheRegisteredPasswordAndRefusesOthers()
        {
            using (var run = new Run())
            {
                Register(run);
                var output = SignIn(run, "tap Main/btn_Login", "show", "type Main/text_Account " + Phone, "type Main/text_Password wrong123",
                    "tap Main/btn_Login", "wait 0.5", "show", "tap PopPasswordError/btn_try", "show", "tap Main/btn_Login", "wait 0.5",
                    "tap PopPasswordError/btn_forget", "show", "tap Main/btn_back", "type Main/text_Password " + Password, "tap Main/btn_Login", "wait 0.5", "show",
                    "tap Main_Home/Bottom_home/my", "wait 1", "tap Main_Home/CommonContent/Main/com_login/btn_down", "wait 0.5",
                    "type Main/text_Password any", "tap Main/btn_Login", "wait 0.5", "show");
                var shows = Run.Shows(output);
                Assert.Contains(Toast + "\"账号密码不能为空\"", shows[0]);
                Assert.Contains("PopPasswordError/btn_forget GButton", shows[1]);
                Assert.DoesNotContain("PopPasswordError", shows[2]);
                Assert.Contains("Main GComponent c1=1", shows[3]);
                Assert.DoesNotContain("PopPasswordError", shows[3]);
                Assert.Contains(Home, shows[4]);
                // Signed in: the proxy answers the same account again from what it holds, asking the server nothing.
                Assert.Contains(Home, shows[5]);
                // Only the output after the last tap on the sign-in button is searched, so
                // requests logged earlier in the script do not count.
                Assert.DoesNotContain("tgt/user/get", output.Substring(output.LastIndexOf("com_login/btn_down")));
            }
        }

        /// <summary>
        /// One tap on Hidden shows the typed password plainly, with no password flag on its line,
        /// and a second tap masks it again. Clear leaves the account line with no text, and back
        /// returns home.
        /// </summary>
        [Fact]
        public void HiddenTogglesThePasswordAndClearEmptiesTheAccount()
        {
            using (var run = new Run())
            {
                var shows = Run.Shows(SignIn(run, "type Main/text_Account 138", "type Main/text_Password pw", "tap Main/btn_Hidden", "show",
                    "tap Main/btn_Hidden", "tap Main/btn_Clear", "show", "tap Main/btn_back", "show"));
                // The trailing newline pins the line's end, so a line that goes on with "
                // password" does not match.
                Assert.Contains("Main/text_Password GTextInput text=\"pw\"\n", shows[0]);
                Assert.Contains("Main/text_Password GTextInput text=\"pw\" password\n", shows[1]);
                // No text= after the type name means the account field is empty.
                Assert.Contains("Main/text_Account GTextInput\n", shows[1]);
                Assert.Contains(Home, shows[2]);
            }
        }

        /// <summary>
        /// Registers, then resets the password. A ten-digit number keeps the code button disabled,
        /// and a full number moves on with a countdown. An empty code, a short password and a wrong
        /// code each give their own hint, and the sent code with newpass12 returns home. The second
        /// script checks that resend works after the 60 s wait and that newpass12 now signs in.
        /// </summary>
        [Fact]
        public void ResetSetsTheNewPasswordAfterTheCodeAndTheRules()
        {
            using (var run = new Run())
            {
                Register(run);
                // 1390000111 is one digit short of Phone, which is what keeps btn_GetVerifyCode
                // disabled in shows[0].
                var shows = Run.Shows(SignIn(run, "tap Main/btn_Forget", "type Main/text_InputPhone 1390000111", "show", "type Main/text_InputPhone " + Phone,
                    "tap Main/btn_GetVerifyCode", "wait 1.1", "show", "tap Main/btn_Reset", "show", "wait 2.1", "type Main/text_ResetInputVerifyCode 000000",
                    "type Main/text_ResetInputPassword short1", "tap Main/btn_Reset", "show", "type Main/text_ResetInputPassword newpass12",
                    "tap Main/btn_Reset", "wait 0.3", "show", "type Main/text_ResetInputVerifyCode " + Code, "tap Main/btn_Reset", "wait 0.5", "show"));
                Assert.Contains("Main/btn_GetVerifyCode GButton disabled", shows[0]);
                Assert.Contains("Main GComponent c1=2", shows[1]);
                Assert.Contains("Main/text_PhoneNum GTextField text=\"" + Phone + "\"", shows[1]);
                // After the 1.1 s wait the countdown title reads 58S; the sign-up test sees 59S
                // after 0.5 s.
                Assert.Contains("Main/btn_SendVerification GButton title=\"重新发送58S\" disabled", shows[1]);
                Assert.Contains(Toast + "\"验证码不能为空\"", shows[2]);
                Assert.Contains(Toast + "\"密码长度不能小于8\"", shows[3]);
                // By now the code is 000000 and the password newpass12 passes the length rule, so
                // the hint comes from refusing the code itself.
                Assert.Contains(Toast + "\"校验码错误或失效。\"", shows[4]);
                // The {code:...} typed last is the reset's code, not the one Register used,
                // because Run hands out each sent code only once.
                Assert.Contains(Home, shows[5]);
                // Waiting 60 s lets the first countdown run out so btn_SendVerification can send
                // again; its new countdown reads 58S after 1.1 s, like the first.
                shows = Run.Shows(SignIn(run, "tap Main/btn_Forget", "type Main/text_InputPhone " + Phone, "tap Main/btn_GetVerifyCode", "wait 60",
                    "tap Main/btn_SendVerification", "wait 1.1", "show", "tap Main/btn_back", "show", "tap Main/btn_back", "show",
                    "type Main/text_Account " + Phone, "type Main/text_Password newpass12", "tap Main/btn_Login", "wait 0.5", "show"));
                Assert.Contains("Main/btn_SendVerification GButton title=\"重新发送58S\" disabled", shows[0]);
                // c1 reads 1 after the first back and 0 after the second, where the account and
                // password fields then take the new password.
                Assert.Contains("Main GComponent c1=1", shows[1]);
                Assert.Contains("Main GComponent c1=0", shows[2]);
                Assert.Contains(Home, shows[3]);
            }
        }

        /// <summary>
        /// Signs up a new number, checking the countdown, the missing-code hint and the digit rule
        /// before a valid password goes home. A second script tries the same number again and gets
        /// a hint instead. It then asks a code for another number, backs out twice and starts a
        /// reset for Phone.
        /// </summary>
        [Fact]
        public void RegisterSendsACodeToANewNumberOnly()
        {
            using (var run = new Run())
            {
                var shows = Run.Shows(SignIn(run, ToSignUp.Concat(new[] { "show", "tap Main/btn_signin", "show", "type Main/text_InputVerifyCode " + Code,
                    "type Main/text_InputPassword abcdefgh", "tap Main/btn_signin", "show", "type Main/text_InputPassword " + Password,
                    "tap Main/btn_signin", "wait 0.5", "show" }).ToArray()));
                Assert.Contains("Main GComponent c1=1", shows[0]);
                Assert.Contains("Main/btn_SendVerification GButton title=\"重新发送59S\" disabled", shows[0]);
                Assert.Contains(Toast + "\"验证码不能为空\"", shows[1]);
                // abcdefgh passes the length and letter rules and fails only the digit rule.
                Assert.Contains(Toast + "\"必须包含数字\"", shows[2]);
                Assert.Contains(Home, shows[3]);
                // Phone is registered by now, so this sign-up attempt shows a hint in shows[0]
                // and, by the Single check below, sends no code to it.
                var output = SignIn(run, ToSignUp.Concat(new[] { "show", "tap Main/btn_back", "type Main/text_InputPhone 13900002222",
                    "tap Main/btn_Getverification", "wait 0.5", "tap Main/btn_back", "show", "tap Main/btn_back", "show",
                    "tap Main/btn_Forget", "type Main/text_InputPhone " + Phone, "tap Main/btn_GetVerifyCode", "wait 0.3" }).ToArray());
                shows = Run.Shows(output);
                Assert.Contains(Toast + "\"用户名已存在\"", shows[0]);
                Assert.Contains("Main GComponent c1=0", shows[1]);
                Assert.Contains("Main/text_InputPhone GTextInput", shows[1]);
                Assert.Contains("Main/btn_Login GButton", shows[2]);
                // The sign-in screen, opened again, sends one code: its machine from the first opening has ended.
                Assert.Single(Regex.Matches(output, "Post: .*sendSmsCode\\?msisdn=" + Phone));
                // The other number, 13900002222, does get its code request.
                Assert.Contains("sendSmsCode?msisdn=13900002222", output);
            }
        }
    }

    /// <summary>
    /// Tests in the "engine" collection do not run in parallel with one another, since they share
    /// the in-process engine, panels and proxy registry.
    /// </summary>
    [Collection("engine")]
    public class LoginRuleTests
    {
        [Theory]
        [InlineData("", "密码不能为空")]
        [InlineData("abc1234", "密码长度不能小于8")]
        [InlineData("12345678", "必须包含字符或者字母")]
        [InlineData("abcdefgh", "必须包含数字")]
        [InlineData("!!!!1234", "Nil")]
        [InlineData("abcd1234", "Nil")]
        public void PasswordRulesGiveTheFirstBrokenRulesMessage(string password, string message)
        {
            // Reads the private passwordCondition of a RegistrEndLogin built with null; Comparison
            // gives the message of the first rule broken, or "Nil". Traced: "abc1234" has 7
            // characters and stops at the length rule; "12345678" passes length but has no letter;
            // "!!!!1234" passes, so symbols count for the character rule.
            var rules = (TextCondition)typeof(RegistrEndLogin).GetField("passwordCondition", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new RegistrEndLogin(null));
            Assert.Equal(message, rules.Comparison(password));
        }

        // A service that finds the number new and then refuses to send it a code.
        class Refusing : Proxy, IRegisterMobile
        {
            /// <summary>
            /// Registering under RegisterMobile.Name puts this proxy in place of the usual register
            /// proxy.
            /// </summary>
            public Refusing() : base(RegisterMobile.Name) { }
            /// <summary>
            /// Answers that the number does not exist yet, so sign-up goes on to ask for a code.
            /// </summary>
            public void ExistUserId(string userId, Action<string, string> response) { response(EvteRio.ErrorCode.USER_NAME_NOT_EXIST, ""); }
            /// <summary>
            /// Answers the code request with an error code instead of success.
            /// </summary>
            public void SendVerifyCode(string userId, string verifyImageCode, Action<string, string> response) { response("USS-0104", ""); }
            /// <summary>
            /// Never calls response; the test does not reach registering.
            /// </summary>
            public void Register(string userId, string password, string verifyCode, Action<string, string> response) { }
        }

        /// <summary>
        /// With Refusing registered, the sign-up page with a number typed and c1 at 1 must leave
        /// btn_SendVerification enabled, since no code went out to count down from.
        /// </summary>
        [Fact]
        public void SignUpResendComesBackWhenNoCodeIsSent()
        {
            ResMgr.Init();
            ModelProxyManager.Instance.RegisterProxy(new Refusing());
            var view = FUIMgr.OpenPanel<SignUp_Main>().m_Component;
            view.GetChild("text_InputPhone").text = "13900003333";
            view.GetController("c1").selectedIndex = 1;
            Assert.True(view.GetChild("btn_SendVerification").enabled);
            FUIMgr.DestroyPanle<SignUp_Main>();
            // Puts a real RegisterMobile back so later engine tests do not meet Refusing.
            ModelProxyManager.Instance.RegisterProxy(new RegisterMobile());
        }

        /// <summary>
        /// Only entered state names are recorded. Ten named moves are tried (registerend, Forget,
        /// then eight edges), plus Reset and Destroy, yet the expected list holds eight names. A
        /// move that is not an edge from the current state therefore changes nothing and records
        /// nothing.
        /// </summary>
        [Fact]
        public void LoginMachineMovesOnlyAlongItsEdges()
        {
            var entered = new List<string>();
            // Begin starts the machine in Normal, and the start itself does not appear in entered.
            var machine = (LoginInCtr)new object().StateMachine<LoginInCtr>().OnValueChange((from, to) => entered.Add(to)).Begin(null, "Normal");
            machine.SetState("registerend");
            machine.StateMachineEvent("Forget");
            foreach (var edge in new[] { "backLogin", "Forget", "succeed", "registerend", "backForget", "registerend", "succeed", "backLogin" })
                machine.SetState(edge);
            machine.Reset();
            machine.Destroy();
            Assert.Equal("ForgetPassword LoginEnter ForgetPassword RegistrEndLogin ForgetPassword RegistrEndLogin LoginSucceed LoginEnter", string.Join(" ", entered));
        }
    }
}
