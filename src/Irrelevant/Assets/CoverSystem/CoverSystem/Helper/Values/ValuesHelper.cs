using UnityEngine;

namespace Irrelevant.Assets.CoverSystem.CoverSystem.Helper.Values
{
	public static class ValuesHelper
	{
		/// <summary>
		/// A negative value is clamped to zero, so -3 becomes 0.
		/// </summary>
		public static void EnsureNotBelowZero(ref float value)
		{
			if(value < 0)
			{
				value = 0;
			}
		}
	}
}
