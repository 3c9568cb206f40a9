/*
 * Carries the message text that SignUp_Main shows in its Common_ComVerify popup.
 */
using QFramework;

namespace QFramework
{
	public class Common_ComVerifyData : IUIData
	{ 
		public string text = string.Empty;
	}
}
