/*
 * MonoBehaviour whose Start and Update methods contain no statements.
 */
using UnityEngine;

using FixedMath;

public class Move : MonoBehaviour 
{
	void Start () 
	{
		
	}
	
	void Update () 
	{
	}
}
