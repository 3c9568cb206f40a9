/*
 * Empty IUIData type with no fields for the receiving panel.
 */
using FairyGUI;
using EvteRio;
using QFramework;
using UnityEngine;
using TalriRel;


namespace QFramework
{
	public class Discovery_GetItemData : IUIData
	{
	}
}
