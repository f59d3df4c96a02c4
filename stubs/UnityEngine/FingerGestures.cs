// Stand-in for FingerGestures' drag recognizer: no touch input is read; the host raises each drag
// through Drag, and the recognizer hands it to its subscribers.
using System;
using UnityEngine;

public class DragGesture
{
	public Vector2 DeltaMove;
}

public class DragRecognizer : MonoBehaviour
{
	public event Action<DragGesture> OnGesture;

	public void Drag(Vector2 deltaMove)
	{
		if (OnGesture != null) OnGesture(new DragGesture { DeltaMove = deltaMove });
	}
}
