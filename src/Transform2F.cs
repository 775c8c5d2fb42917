/*
 * Holds a fixed-point 2D position, serialized by Unity but hidden from the Inspector.
 */
using UnityEngine;
using FixedMath;

public class Transform2F : MonoBehaviour
{
    [HideInInspector, SerializeField]
    private Vector2F mPosition;

    public Vector2F position
    {
        get { return mPosition; }
        set { mPosition = value; }
    }
}
