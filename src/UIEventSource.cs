/*
 * Source that registers and unregisters UI event listeners.
 */
using UnityEngine;

public interface UIEventSource
{
	void AddListener( UIEventListener listener );
	
	void RemoveListener( UIEventListener listener );
}
