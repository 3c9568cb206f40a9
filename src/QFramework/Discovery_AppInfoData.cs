/*
 * Empty IUIData type; the panel receiving it gets no values.
 */
using QFramework;
using FairyGUI;
using EvteRio;

namespace QFramework
{
	public class Discovery_AppInfoData : IUIData
	{
	}
}
