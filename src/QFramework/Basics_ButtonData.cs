/*
 * Empty IUIData type; it hands no values to the panel that receives it.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
	public class Basics_ButtonData : IUIData
	{
	}
}
