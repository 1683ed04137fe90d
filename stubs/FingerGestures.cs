// Stand-in for FingerGestures: the touch screen raises these.
using UnityEngine;

public class FingerGestures {
	/// <summary>
	/// Nothing here raises these; callers invoke them by hand.
	/// </summary>
	public static System.Action<int, Vector2> OnFingerDown;
	public static System.Action<int, Vector2, float> OnFingerStationary;
}
