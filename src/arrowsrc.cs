/*
 * Component that only holds a UILabel and a UISprite reference.
 */
using UnityEngine;

public class arrowsrc : MonoBehaviour 
{
	public UILabel lab;
	public UISprite child;
}
