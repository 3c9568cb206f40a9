/*
 * Drives a Unity test screen for the account calls. Start fills in a sample number, loads the
 * first captcha image and attaches a handler to each wired button. Handlers that act on an account
 * read accountInput and use the e-mail variant of an AccountManager call when the text contains
 * "@", otherwise the mobile variant. All results go to one Text through showOutput, so each new
 * message replaces the previous one. The forgot-password button keeps a two-step state in its own
 * label: the first press requests a code, the second submits it with a new password.
 */
using System;
using EvteRio;
using UnityEngine;
using UnityEngine.UI;


public class MirageAccountDemo : MonoBehaviour {

    private static readonly string Tag = "MirageAccountDemo";

    /// <summary>
    /// Public fields are filled in the Unity Inspector. Start dereferences every field it wires
    /// without checking for null, so each of those must be assigned.
    /// </summary>
    public InputField accountInput;
    public Button checkUserNameButton;


    public InputField passwordInput;

    public InputField newPasswordInput;

    public Button forgotPassword;

    public Button editPasswordConfirm;

    // Image Verify Code

    //图片验证码类型
    private AccountManager.VerifyType imageVerifyType;

    public InputField imageCodeInput;

    public RawImage verifyImage;

    public Button verifyImageButton;

    //Code
    public Button sendCodeButton;

    public InputField mobileVerifyCodeInput;

    public Button registerButton;

    public Button loginButton;

    public Button btnQQLogin;

    private string qqToken;

    public Button btnWechatLogin;



    // Other Functional Button
    public Button btnGetToken;


    public Button btnGetAccountInfo;

    public Button btnBindQQ;

    public Button btnUnbindQQ;


    // Out put Text
    public Text outputText;


    // Use this for initialization
    void Start() {

        // A sample 11-character value with no "@", so it takes the mobile path in each handler and
        // passes CheckUserName's length test.
        accountInput.text = "13800000000";

        // Loads a captcha image at start-up; verifyImageButton repeats the same call to replace it
        // with a new one.
        AccountManager.Instance.GetVerifyImage(imageResponse => {
            verifyImage.texture = imageResponse.image;
        });

        checkUserNameButton.onClick.AddListener(() => { CheckUserName(accountInput.text); });

        verifyImageButton.onClick.AddListener(() => {
            AccountManager.Instance.GetVerifyImage(imageResponse => {
                Log.D(Tag, "GetVerifyImage isSuccess=" + imageResponse.isSuccess);
                verifyImage.texture = imageResponse.image;
            });
        });

        // Both branches request the code with VerifyType.Register, passing the image code as it
        // was typed.
        sendCodeButton.onClick.AddListener(() => {
            var accountinput = accountInput.text;
            if (accountinput.Contains("@")) {
                AccountManager.Instance.SendEmailVerifyCode(AccountManager.VerifyType.Register, accountinput,
                    imageCodeInput.text,
                    response => {
                        if (response.isSuccess) {
                            showOutput("已发送验证邮件。");
                        } else {
                            showError(response);
                        }

                        Log.D(Tag, response.errorMessage);
                    });
            } else {
                AccountManager.Instance.SendMobileVerifyCode(AccountManager.VerifyType.Register, accountinput,
                    imageCodeInput.text,
                    response => {
                        if (response.isSuccess) {
                            showOutput("已发送短信验证码。");
                        } else {
                            showError(response);
                        }

                        Log.D(Tag, response.errorMessage);
                    });
            }
        });

        registerButton.onClick.AddListener(() => {
            var accountinput = accountInput.text;
            var password = passwordInput.text;
            var verifyCode = mobileVerifyCodeInput.text;
            // Checks run in the order account, password, code; the first empty field is reported
            // and no request is sent.
            if (accountinput.Equals(string.Empty)) {
                showOutput("请输入账号。");
                return;
            }
            if (password.Equals(string.Empty)) {
                showOutput("请输入密码。");
                return;
            }
            if (verifyCode.Equals(string.Empty)) {
                showOutput("请输入验证码");
                return;
            }

            // One callback serves both register paths, since both return a USSResponse.
            Action<USSResponse> onResponse = response => {
                if (response.isSuccess) {
                    showOutput("注册成功");
                } else {
                    Log.D(Tag, "isSuccess=" + response.isSuccess + "; errorMessage=" + response.errorMessage);
                    showError(response);
                }
            };
            if (accountinput.Contains("@")) {
                AccountManager.Instance.RegisterEmail(accountinput, password, verifyCode, onResponse);
            } else {
                AccountManager.Instance.RegisterMobile(accountinput, password, verifyCode, onResponse);
            }
        });

        loginButton.onClick.AddListener(() => {
            var accountinput = accountInput.text;
            var password = passwordInput.text;
            if (accountinput.Equals(string.Empty)) {
                showOutput("请输入账号。");
                return;
            }
            if (password.Equals(string.Empty)) {
                showOutput("请输入密码。");
                return;
            }
            Action<MirageLoginResponse> onResponse = response => {
                // MirageLoginResponse uses IsSuccess and errcode/errmsg instead of USSResponse's
                // fields, so showError does not apply. For a TGT or ST failure, errmsg is whatever
                // EvritraErrorCode.ExplainCode returned, which is empty for an unlisted code.
                if (response.IsSuccess) {
                    showOutput("登陆成功 UserId=" + response.accountInfo.userId+" nickName="+response.accountInfo.nickName);
                }
                else {
                    showOutput(response.errcode + " " + response.errmsg);
                }
            };
            if (accountinput.Contains("@")) {
                AccountManager.Instance.LoginWithEmail(accountinput, password, onResponse);
            } else {
                AccountManager.Instance.LoginWithMobile(accountinput, password, onResponse);
            }
        });

        forgotPassword.onClick.AddListener(() => {
            // The label text is the state: "忘记密码" means request a code and "确定" means submit it.
            // With any other label text, a press does nothing after the account check.
            Text textview = forgotPassword.GetComponentInChildren<Text>();
            string accountinput = accountInput.text;
            var imageCode = imageCodeInput.text;
            if (accountinput.Equals(string.Empty)) {
                showOutput("请输入账号。");
                return;
            }

            if (textview.text.Equals("忘记密码")) {
                // The image code is required only in this request step.
                if (imageCode.Equals(string.Empty)) {
                    showOutput("请输入图片验证码");
                    return;
                }
                if (accountinput.Contains("@")) {
                    AccountManager.Instance.SendEmailVerifyCode(AccountManager.VerifyType.ForgotPassword, accountinput,
                        imageCode,
                        response => {
                            HandlerResponse(response, "发送成功，请在发送验证码框中输入邮件验证码，密码栏输入新密码，点击确定修改密码。");
                            // The label switches to "确定" inside the callback whatever the outcome,
                            // so the next press goes to the submit step even after a failed send.
                            textview.text = "确定";
                            
                        });
                } else {
                    AccountManager.Instance.SendMobileVerifyCode(AccountManager.VerifyType.ForgotPassword, accountinput,
                        imageCode,
                        response => {
                            HandlerResponse(response, "发送成功，请在发送验证码框中输入手机验证码，密码栏输入新密码，点击确定修改密码。");
                            textview.text = "确定";
                        });
                }
            } else if (textview.text.Equals("确定")) {
                string password = passwordInput.text;
                // The verify code comes from mobileVerifyCodeInput and the new password from
                // passwordInput; newPasswordInput is not read in this flow.
                string confirmCode = mobileVerifyCodeInput.text;
                if (password.Equals(string.Empty)) {
                    showOutput("请输入新密码。");
                    return;
                }
                if (confirmCode.Equals(string.Empty)) {
                    showOutput("请输入验证码");
                    return;
                }

                if (accountinput.Contains("@")) {
                    AccountManager.Instance.ForgotEmailPassword(accountinput, confirmCode, password,
                        response => {
                            if (response.isSuccess) {
                                showOutput("密码修改成功。");
                            } else {
                                showError(response);
                            }
                            // Reset after every response, success or not, so the next press starts
                            // again by requesting a code.
                            textview.text = "忘记密码";
                        });
                } else {
                    AccountManager.Instance.ForgotMobilePassword(accountinput, confirmCode, password,
                        response => {
                            if (response.isSuccess) {
                                showOutput("密码修改成功。");
                            } else {
                                showError(response);
                            }
                            textview.text = "忘记密码";
                        });
                }
            }
        });
        
        editPasswordConfirm.onClick.AddListener(() => {
            string accountinput = accountInput.text;
            var password = passwordInput.text;
            var newPassword = newPasswordInput.text;

            // The current password comes from passwordInput and the new one from newPasswordInput,
            // unlike the forgot-password flow.
            if (accountinput.Contains("@")) {
                AccountManager.Instance.ModifyEmailPassword(accountinput, password, newPassword, response => {
                    if (response.isSuccess) {
                        showOutput("密码修改成功。");
                    } else {
                        showError(response);
                    }
                });
            } else {
                AccountManager.Instance.ModifyMobilePassword(accountinput, password, newPassword, response => {
                    if (response.isSuccess) {
                        showOutput("密码修改成功。");
                    } else {
                        showError(response);
                    }
                });
            }
        });

        btnWechatLogin.onClick.AddListener(() => {
            showOutput("微信登陆");
            
        });
        
        btnGetAccountInfo.onClick.AddListener(() => {
            // A device-based lookup: none of the account or password fields are read.
            AccountManager.Instance.GetAccountInfo(response => {
                if (response.IsSuccess) {
                    showOutput("userID="+response.accountInfo.userId+" nickName="+response.accountInfo.nickName);
                } else {
                    showOutput(response.errcode + " " + response.errmsg);
                }
            });
        });
    }

    /// <summary>
    /// Used by the forgot-password request step. Success shows the given text, and failure goes
    /// through showError.
    /// </summary>
    private void HandlerResponse(USSResponse response, string successMessage) {
        if (response.isSuccess) {
            showOutput(successMessage);
        } else {
            showError(response);
        }
    }

    private void showError(USSResponse response) {
        // Integer division picks out the 4xx range. For 404, 404/100 is 4, so the server's
        // errorMessage is shown; 500/100 is 5 and 0/100 is 0, so those show only the HTTP code.
        if (response.httpCode/100 == 4) {
            showOutput(response.errorMessage);
        } else {
            showOutput("未知http错误： " + response.httpCode);
        }
    }

    private void showOutput(string message) {
        outputText.text = message;
    }

    /// <summary>
    /// Only input containing "@", or exactly 11 characters long, leads to a request; anything else
    /// gives no call and no output.
    /// </summary>
    private void CheckUserName(string id) {
        Log.D(Tag, "accountInput.text: " + id);

        if (id.Contains("@")) {
            AccountManager.Instance.IsEmailRegistered(id, response => {
                // A successful response is reported as already registered; failures go to
                // showError.
                if (!response.isSuccess) {
                    showError(response);
                } else {
                    showOutput(id + " 已注册.");
                }
            });
        } else if (id.Length == 11) {
            AccountManager.Instance.IsMobileRegistered(id, response => {
                if (!response.isSuccess) {
                    showError(response);
                } else {
                    showOutput(id + " 已注册.");
                }
            });
        }
    }
}
