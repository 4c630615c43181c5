/*
 * Logs a message at most once per caller-held flag, which the method sets after its first log.
 */
using UnityEngine;

namespace Assets.CoverSystem.CoverSystem.Helper
{
	public static class DebugHelper
	{
		public static void LogErrorOnce(string errorMessage, ref bool errorLoggedCheck)
		{
			if(!errorLoggedCheck)
			{
				Debug.LogWarning(errorMessage);
				errorLoggedCheck = true;
			}
		}
	}
}
