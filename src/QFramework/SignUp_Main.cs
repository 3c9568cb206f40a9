/*
 * Runs a two-page phone sign-up form: on page 0 the user types a number, and switching controller
 * c1 to page 1 copies it to text_PhoneNum and asks the register proxy whether it is new before a
 * code is sent. The resend button counts down once per second and enables itself again when the
 * countdown ends or the panel hides, through the shared Exit flag. Signing in first checks the
 * code and the password through two TextCondition lists built in InitUI, then registers through
 * AccountManager and moves the state machine to "Home" on success. Each failure message appears in
 * a Common_ComVerify popup.
 */
using FairyGUI;
using TalriRel;
using TalriRel.DataDefine;
using EvteRio;
using QFramework;
using System.Text;

namespace QFramework
{
	public class SignUp_Main : FGUIBehaviour
	{
		#region FGUI组件对象--成员变量
		/// <summary>
		/// Caches for the child lookups below; each stays null until its matching property is first
		/// read.
		/// </summary>
		private GObject data_n29;
		private GObject data_btn_back;
		private GObject data_f1;
		private GObject data_title;
		private GObject data_text_InputPhone;
		private GObject data_x1;
		private GObject data_btn_Getverification;
		private GObject data_signin;
		private GObject data_yanzhengmayifasong;
		private GObject data_text_PhoneNum;
		private GObject data_x2;
		private GObject data_x3;
		private GObject data_text_InputVerifyCode;
		private GObject data_text_InputPassword;
		private GObject data_btn_SendVerification;
		private GObject data_btn_signin;
		private GObject data_Agreemeet;
		private GObject data_Prompt;
		private GObject data_btn_clause;
		private GObject data_signin2;
		#endregion
		/// <summary>
		/// Set by OnShow and OnHide; the resend countdown reads it so it can stop while the panel
		/// is hidden.
		/// </summary>
		private bool Exit;
		/// <summary>
		/// The SignUp_MainData passed to InitUI, or null when the data is of any other type.
		/// </summary>
		private SignUp_MainData m_Data;
		/// <summary>
		/// Event id passed to StateMachineEvent to switch to the "login" or "Home" state.
		/// </summary>
		private const int CmdLoadEvent = QMgrID.ChangeState;

		#region FGUI组件对象
		/// <summary>
		/// Not cached: every read calls GetController("c1") again. Its selectedIndex drives the
		/// page logic, where 0 leads back to login and 1 triggers a code request.
		/// </summary>
		private Controller controller_c1 { get { return m_Component.GetController("c1"); } }

		/// <summary>
		/// Each property looks its child up by name once and then returns the cached object; a null
		/// result is looked up again on the next read.
		/// </summary>
		private GObject n29 { get { if (data_n29 == null) { data_n29 = this.m_Component.GetChild("n29"); } return data_n29; } }
		private GObject btn_back { get { if (data_btn_back == null) { data_btn_back = this.m_Component.GetChild("btn_back"); } return data_btn_back; } }
		private GObject f1 { get { if (data_f1 == null) { data_f1 = this.m_Component.GetChild("f1"); } return data_f1; } }
		private GObject title { get { if (data_title == null) { data_title = this.m_Component.GetChild("title"); } return data_title; } }
		private GObject text_InputPhone { get { if (data_text_InputPhone == null) { data_text_InputPhone = this.m_Component.GetChild("text_InputPhone"); } return data_text_InputPhone; } }
		private GObject x1 { get { if (data_x1 == null) { data_x1 = this.m_Component.GetChild("x1"); } return data_x1; } }
		private GObject btn_Getverification { get { if (data_btn_Getverification == null) { data_btn_Getverification = this.m_Component.GetChild("btn_Getverification"); } return data_btn_Getverification; } }
		private GObject signin { get { if (data_signin == null) { data_signin = this.m_Component.GetChild("signin"); } return data_signin; } }
		private GObject yanzhengmayifasong { get { if (data_yanzhengmayifasong == null) { data_yanzhengmayifasong = this.m_Component.GetChild("yanzhengmayifasong"); } return data_yanzhengmayifasong; } }
		private GObject text_PhoneNum { get { if (data_text_PhoneNum == null) { data_text_PhoneNum = this.m_Component.GetChild("text_PhoneNum"); } return data_text_PhoneNum; } }
		private GObject x2 { get { if (data_x2 == null) { data_x2 = this.m_Component.GetChild("x2"); } return data_x2; } }
		private GObject x3 { get { if (data_x3 == null) { data_x3 = this.m_Component.GetChild("x3"); } return data_x3; } }
		private GObject text_InputVerifyCode { get { if (data_text_InputVerifyCode == null) { data_text_InputVerifyCode = this.m_Component.GetChild("text_InputVerifyCode"); } return data_text_InputVerifyCode; } }
		private GObject text_InputPassword { get { if (data_text_InputPassword == null) { data_text_InputPassword = this.m_Component.GetChild("text_InputPassword"); } return data_text_InputPassword; } }
		private GObject btn_SendVerification { get { if (data_btn_SendVerification == null) { data_btn_SendVerification = this.m_Component.GetChild("btn_SendVerification"); } return data_btn_SendVerification; } }
		private GObject btn_signin { get { if (data_btn_signin == null) { data_btn_signin = this.m_Component.GetChild("btn_signin"); } return data_btn_signin; } }
		private GObject Agreemeet { get { if (data_Agreemeet == null) { data_Agreemeet = this.m_Component.GetChild("Agreemeet"); } return data_Agreemeet; } }
		private GObject Prompt { get { if (data_Prompt == null) { data_Prompt = this.m_Component.GetChild("Prompt"); } return data_Prompt; } }
		private GObject btn_clause { get { if (data_btn_clause == null) { data_btn_clause = this.m_Component.GetChild("btn_clause"); } return data_btn_clause; } }
		private GObject signin2 { get { if (data_signin2 == null) { data_signin2 = this.m_Component.GetChild("signin2"); } return data_signin2; } }
		#endregion

		//URL
		public static string Url { get { return url; } } private static string url = "ui://72gi0a3uefia0"; TextCondition passworkCondition = new TextCondition(); TextCondition authCondition = new TextCondition();
		/// <summary>
		/// Keeps the incoming data, leaves full screen off, disables btn_Getverification until 11
		/// characters are typed, and appends the validation rules. Each call appends, so the rule
		/// lists would grow if InitUI ran twice.
		/// </summary>
		protected override void InitUI(IUIData uiData = null)
		{
			m_Data = uiData as SignUp_MainData;
			this.SetFullScreen(false);
			btn_Getverification.enabled = false;
			// One encoder, shared by the password character check below.
			var v_asciiEncoding = new ASCIIEncoding();
			// The code has only one rule: it must not be empty.
			authCondition.Add(x =>
			{
				if (x == null || x.Length == 0)
					return "验证码不能为空";
				return "Nil";
			});

			// Three rules run in this order; because Comparison stops at the first failure, the
			// later rules can read x.Length without a null check.
			passworkCondition.Add(x =>
			{
				if (x == null || x.Length == 0)
					return "密码不能为空";
				return "Nil";
			})
			.Add(x =>
			{
				// Example: "abc123" has length 6 and fails here.
				if (x.Length < 8)
					return "密码长度不能小于8";
				return "Nil";
			})
			.Add(x =>
			{
				// Flags for the digit, letter and other-character classes found so far.
				var v_Numeric = false;
				var v_Alphabet = false;
				var v_Other = false;
				//将Str转换成ASCII码
				byte[] v_asciis = v_asciiEncoding.GetBytes(x);
				for (int i = 0; i < v_asciis.Length; i++)
				{
					//如果所有情况已经都被满足了,就退出循环
					if (v_Other && v_Alphabet && v_Numeric) { break; }
					// Non-ASCII characters encode as '?' (63), so they count as other characters.
					int v_ascii = v_asciis[i];
					//大写字母
					if (v_ascii >= 65 && v_ascii <= 90)
					{
						if (!v_Alphabet)
						{
							v_Alphabet = true;
						}
					}
					//小写字母
					if (v_ascii >= 97 && v_ascii <= 122)
					{
						if (!v_Alphabet)
						{
							v_Alphabet = true;
						}
					}
					//数字
					if (v_ascii >= 48 && v_ascii <= 57)
					{
						if (!v_Numeric)
						{
							v_Numeric = true;
						}
					}
					//特殊符号
					//除去数字、大小写字母、小于ASCII48的数字
					if ((v_ascii < 65 && v_ascii > 57) || (v_ascii < 97 && v_ascii > 90) || v_ascii > 122 || ((v_ascii < 48 && !v_Other)))
					{
						//表示还未满足条件
						//输入的内容中有字符
						//则满足条件
						if (!v_Other)
						{
							// "Other" covers codes 0–47, 58–64, 91–96 and above 122, for example a
							// space (32) or '@' (64).
							v_Other = true;
						}
					}
				}
				// Letters are optional when a symbol is present: "1234567!" passes, "12345678"
				// fails here, and "abcdefgh" passes here but fails the digit check.
				if (!v_Other && !v_Alphabet)
					return "必须包含字符或者字母";
				if (!v_Numeric)
					return "必须包含数字";
				return "Nil";
			});
		}
		/// <summary>
		/// Checks the number with ExistUserId first. Only USER_NAME_NOT_EXIST (a new number) goes on
		/// to send a verification code; any other code ("0": registered) shows msg in a popup.
		/// </summary>
		private void RequestVerifyCode()
		{
			// Stops repeat taps while a request or countdown is running; the button stays disabled
			// until a failure branch or the end of the countdown enables it again.
			if (!btn_SendVerification.enabled)
			{
				return;
			}
			// Disabled and relabelled before the asynchronous check returns.
			btn_SendVerification.enabled = false;
			(btn_SendVerification.asButton).title = "重新发送59S";
			// SendVerifyCode fetches the same "Account.Register" proxy again.
			var proxy = TalriRel.Proxy.ModelProxyManager.Instance.RetrieveProxy("Account.Register");
			var v_register = proxy as TalriRel.Proxy.Account.IRegisterMobile;
			// Reads text_PhoneNum, which the c1 page-switch handler filled from text_InputPhone.
			v_register.ExistUserId(text_PhoneNum.text, (code, msg) =>
			{
				switch (code)
				{
					case ErrorCode.USER_NAME_NOT_EXIST:
						SendVerifyCode();
						break;
					default:
						{
							var args = new Common_ComVerifyData();
							args.text = msg;
							btn_SendVerification.enabled = true; // no countdown runs to enable it again
							FUIMgr.OpenPanel<Common_ComVerify>(0, args);
							Log.I(msg);
						}
						break;
				}
			});
		}
		/// <summary>
		/// Sends the code. On "0" it shows page 1 and starts a one-per-second countdown on the
		/// resend button; other codes enable the resend button again.
		/// </summary>
		private void SendVerifyCode()
		{
			// Post-decrement: the first tick shows 59S and leaves 58, so the shown value is always
			// one ahead of v_seconds.
			int v_seconds = 59;
			var proxy = TalriRel.Proxy.ModelProxyManager.Instance.RetrieveProxy("Account.Register");
			var v_register = proxy as TalriRel.Proxy.Account.IRegisterMobile;
			v_register.SendVerifyCode(text_PhoneNum.text, null, (code, msg) =>
			{
				switch (code)
				{
					case ErrorCode.SUCCESS:
						// Sets page 1 again; the countdown starts only on this success branch.
						controller_c1.selectedIndex = (1);
						// Each tick rewrites the title; v_seconds reaches 0 after the tick that
						// shows 1S, and then OnDisposed restores the plain title and enables the
						// button.
						ClySequence.OverallRepeat().Event(() =>
						{
							btn_SendVerification.asButton.title = "重新发送" + v_seconds-- + "S";
						}).Delay(1).Begin().DisposeWhen(() =>
						{
							// Exit lets a hidden panel end the countdown early, which also enables
							// the button again.
							return v_seconds <= 0 || Exit;
						}).OnDisposed(() =>
						{
							btn_SendVerification.asButton.title = "重新发送";
							btn_SendVerification.enabled = true;
						});
						break;
					default:
						btn_SendVerification.enabled = true; // no code was sent, so no countdown runs to enable it again
						break;
				}
			});
		}
		/// <summary>
		/// Ignores all framework messages; this panel reacts only to its own UI events.
		/// </summary>
		protected override void ProcessMsg(int eventId, QMsg msg)
		{

		}
		/// <summary>
		/// Wires the handlers through the lazy child properties, each of which reads m_Component.
		/// </summary>
		protected override void RegisterUIEvent()
		{
			btn_back.onClick.Add(() =>
			{
				// On page 0, back leaves sign-up for the login state; on page 1 it returns to page
				// 0, which the c1 handler ignores.
				if (controller_c1.selectedIndex == 0)
				{
					this.StateMachineEvent<int>(CmdLoadEvent, "login");
				}
				if(controller_c1.selectedIndex == 1)
				{
					controller_c1.selectedIndex = (0);
				}
			});
			//重新发送

			btn_SendVerification.onClick.Add(() => { RequestVerifyCode(); });
			// Example: typing the 11th character enables btn_Getverification and deleting back to
			// 10 disables it; only the length is checked, not whether the characters are digits.
			text_InputPhone.asTextInput.onChanged.Add(() =>
			{
				if (text_InputPhone.text.Length >= 11)
				{
					if (!btn_Getverification.enabled) btn_Getverification.enabled = true;
				}
				else
				{
					if (btn_Getverification.enabled) btn_Getverification.enabled = false;
				}
			});
			// Entering page 1 is what triggers the first code request.
			controller_c1.onChanged.Add(() =>
			{
				//添加输入
				if (controller_c1.selectedIndex == 1)
				{
					// Must come before RequestVerifyCode, which reads the number from text_PhoneNum.
					// Edits to the input made later do not change the number used.
					text_PhoneNum.text = text_InputPhone.text;
					RequestVerifyCode();
				}
			});
			//输入条件判断
			btn_signin.onClick.Add(() =>
			{
				// Both checks run before either result is read; when both fail, the code message
				// is the one shown.
				var v_res = authCondition.Comparison(text_InputVerifyCode.text);
				var v_res2 = passworkCondition.Comparison(text_InputPassword.text);
				if (v_res == "Nil")
				{
					if (v_res2 == "Nil")
					{
						// Sends the number, password and code in that order, with the number taken
						// from text_PhoneNum rather than from the input box.
						AccountManager.Instance.RegisterMobile(text_PhoneNum.text, text_InputPassword.text, text_InputVerifyCode.text, response =>
						{

							if (response.isSuccess)
							{
								Log.I("注册成功");
								// Leaves sign-up for the "Home" state.
								this.StateMachineEvent<int>(CmdLoadEvent, "Home");
							}
							else
							{
								// The popup shows response.errorCode as its text.
								string msg = response.errorCode;
								var args = new Common_ComVerifyData
								{
									text = msg
								};
								FUIMgr.OpenPanel<Common_ComVerify>(0, args);
							}
						});
					}
					else
					{
						FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = v_res2 });
					}
				}
				else
				{
					FUIMgr.OpenPanel<Common_ComVerify>(0, new Common_ComVerifyData() { text = v_res });
				}

			});
		}

		protected override void OnShow()
		{
			// Cleared so that a new countdown is not stopped at once.
			Exit = false;
			base.OnShow();
		}

		protected override void OnHide()
		{
			// Makes any running countdown stop and enable the resend button again.
			Exit = true;
			base.OnHide();
		}
		private void ShowLog(string content)
		{
			// Prefixes each log line with the panel name.
			Log.I("[SignUp_Main:]" + content);
		}
	}
}
