/*
 * Holds a hero's uid and config id as plain public integers.
 */
using UnityEngine;

public class HeroInfo
{
	public int _uid;
	public int _confId;
}
