/*
 * UI receiver exposing an order, a ray hit test and touch handling.
 */
using UnityEngine;

public interface UIEventListener
{
	int order { get; }
	
	bool Contains( Ray ray );
	
	bool SetEvent( UITouch touch );
}
