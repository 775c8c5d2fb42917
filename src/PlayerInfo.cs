/*
 * Holds the scene object and the name, score and ranking labels of one player entry.
 */
using UnityEngine;

public class PlayerInfo
{
    public GameObject parent;
    public UILabel name;
    public UILabel score;
    public UILabel ranking;
}
