/*
 * Defines direction, disable and enable choices as enums, with Reverse and DisableAfterReverse set
 * to minus one.
 */
#region

using UnityEngine;

#endregion

namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle,
		Forward,
	}

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward,
	}

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
}
