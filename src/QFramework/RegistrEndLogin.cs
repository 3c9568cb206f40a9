/*
 * Final step of the forgotten-password flow. It checks the verification code and the new password
 * against rule lists, asks AccountManager to reset the password, and moves to LoginSucceed on
 * success. The rules are built once in the constructor that takes a parent, and each returns "Nil"
 * to pass or a message to show. Login is subscribed to "CPasswordLogin" only while this state is
 * current, and each failure opens Common_ComVerify with the reason.
 */
using UnityEngine;
using QFramework;
using EvteRio;
using System.Text;

namespace QFramework

{
    public class RegistrEndLogin : State
    {

        public RegistrEndLogin(IEntity parentEntity) : base(parentEntity)
        {
            stateID = "RegistrEndLogin";
            // The symbol rule below captures this encoder. Field initializers run before this
            // constructor body, so passwordCondition and authCondition already exist here even
            // though they are declared later.
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            authCondition.Add(x => { if (x == null || x.Length == 0) { return "验证码不能为空"; } return "Nil"; });
            passwordCondition.Add(x => { if (x == null || x.Length == 0) { return "密码不能为空"; } return "Nil"; }).Add(x => { if (x.Length < 8) { return "密码长度不能小于8"; } return "Nil"; }).Add(x =>
            {
                bool isNumber = false;  //判断是否存在数字
                bool isEnglish = false; //判断是否存在字母
                bool isSymbol = false; //判断是否包含特殊字符
                // ASCIIEncoding turns any non-ASCII character into '?' (63), so such characters
                // count as special below.
                byte[] pwdByte = asciiEncoding.GetBytes(x);
                for (int i = 0; i < pwdByte.Length; i++)
                {
                    if (isSymbol && isEnglish && isNumber) { break; }  //设定最多条件匹配，提前跳出循环
                    int numItem = pwdByte[i];
                    if (numItem >= 65 && numItem <= 90 && !isEnglish)
                    {
                        isEnglish = true;       //判断是否包含大写英文字母
                    }
                    if (numItem >= 97 && numItem <= 122 && !isEnglish)
                    {
                        isEnglish = true;       //判断是否包含小写英文字母
                    }
                    if (numItem >= 48 && numItem <= 57 && !isNumber)
                    {
                        isNumber = true;        //判断是否包含数字
                    }
                    // Anything between '9' and 'A', between 'Z' and 'a', above 'z', or below '0', counts as a special character.
                    if (((numItem < 65) && (numItem > 57)) || ((numItem < 97) && (numItem > 90)) || (numItem > 122) || ((numItem < 48) && !isSymbol))
                    {
                        isSymbol = true;     //判断是否包对特殊字符
                    }
                }
                // A password passes with a digit plus a letter or a special character. abcdefg1
                // passes, 12345678 fails here, and abcdefgh fails the digit check.
                if ((!isSymbol) && (!isEnglish))
                {
                    return "必须包含字符或者字母";
                }
                if (!isNumber)
                {
                    return "必须包含数字";
                }
                return "Nil";
            });
        }
        /// <summary>
        /// This constructor adds no rules and subscribes nothing.
        /// </summary>
        public RegistrEndLogin()
        {
            stateID = "RegistrEndLogin";
        }
        TextCondition passwordCondition = new TextCondition();
        TextCondition authCondition = new TextCondition();

        public override void EnterState()
        {
            parent.Subscribe("CPasswordLogin", Login);
        }
        //登陆
        void Login(IEntity entity, params object[] obj)
        {
            // obj must carry the phone number, the code and the password, in that order.
            string number = (string)obj[0];
            string auth = (string)obj[1];
            string password = (string)obj[2];
            // The code is checked first, and the password only once the code passes, so at most
            // one message shows at a time.
            var authCon = authCondition.Comparison(auth);
            if (authCon == "Nil")
            {

                var passwordCon = passwordCondition.Comparison(password);
                if (passwordCon == "Nil")
                {
                    try
                    {
                        // An exception while starting the reset call falls to the catch, which
                        // shows a fixed message instead.
                        AccountManager.Instance.ForgotMobilePassword(number, auth, password, response =>
                        {
                            // A reset the server takes moves the machine on; a refused one shows why.
                            if (response.isSuccess) parent.SetState(LoginInCtr.Transtion.succeed);
                            else FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = response.errorMessage });
                        });
                    }
                    catch (System.Exception)
                    {
                        FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = "测试环境，无法登录" });
                    }

                }
                else
                {
                    FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = passwordCon });
                }
            }
            else
            {
                FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = authCon });
            }
        }


        public override void ExitState()
        {
            // Unsubscribing here pairs with EnterState, so a CPasswordLogin message sent after
            // leaving no longer reaches Login.
            parent.Relieve("CPasswordLogin", Login);

        }

        public override void update()
        {
        }
    }
}
