using QFramework;

namespace QFramework
{
	/// <summary>
	/// LogIn_PopPasswordError的Data类
	/// </summary>
	public class LogIn_PopPasswordErrorData : IUIData
	{
	}
}
