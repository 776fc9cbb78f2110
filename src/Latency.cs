/*
 * Averages millisecond samples reported through a static call and shows the integer result on a
 * label periodically.
 */
using System.Collections.Generic;
using UnityEngine;

public class Latency : MonoBehaviour
{
	public UIText label;
	
	public List<int> array;
	
	public float updateTime = 0.25f;
	
	private float timer;
	
	private static Latency latency;
	
	public static void SetValue( float deltaTime )
	{
		if( latency == null )
		{
			// Found lazily; without an instance, samples are dropped.
			latency = (Latency)FindObjectOfType( typeof(Latency) );
		}
		
		if( latency != null )
		{
			latency.array.Add( (int)( deltaTime * 1000 ) );
		}
	}
	
	void Update()
	{
		timer += Time.deltaTime;
		
		if( timer > updateTime )
		{
			timer = 0f;
			
			if( array.Count > 0 )
			{
				int value = 0;
				
				foreach( int number in array )
				{
					value += number;
				}
				
				// Truncates: samples 16 and 17 sum to 33 and show 16.
				value = value / array.Count;
				
				array.Clear();
				
				label.text = value.ToString();
			}
		}
	}
}
