// Stand-in for the native popups plug-in: a native dialog can't be shown here, so the alert is
// logged and its one button counts as pressed.
using System;
using UnityEngine;

namespace TheNextFlow.UnityPlugins
{
	public static class MobileNativePopups
	{
		public static void OpenAlertDialog(string title, string message, string button, Action onPressed)
		{
			Debug.Log("dialog: " + title + ": " + message + " [" + button + "]");
			onPressed();
		}
	}
}
