using UnityEngine;

namespace Irrelevant.Assets.CoverSystem.CoverSystem.Helper.Values
{
	public static class ValuesHelper
	{
		/// <summary>
		/// A negative value is flipped to its magnitude rather than clamped to zero, so -3 becomes
		/// 3.
		/// </summary>
		public static void EnsureNotBelowZero(ref float value)
		{
			if(value < 0)
			{
				value = -value;
			}
		}
	}
}
