/*
 * Empty IUIData type; nothing is passed through it.
 */
using QFramework;

namespace QFramework
{
	public class Discovery_HeaderData : IUIData
	{
	}
}
