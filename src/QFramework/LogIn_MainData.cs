using QFramework;

namespace QFramework
{
	/// <summary>
	/// LogIn_Main组件的Data类
	/// </summary>
	public class LogIn_MainData : IUIData
	{
	}
}
