/*
 * One FAQ entry stored as an id, a question and an answer string.
 */
using QFramework;

namespace QFramework
{
	public class SettingFaqHelp_SettingFaqHelpItemData : IUIData
	{
		public string id;
		public string questions;
		public string answers;
	}
}
