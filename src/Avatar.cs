using UnityEngine;

/// <summary>
/// A moving character of the prototype scene: how fast it turns (radians per second) and moves.
/// </summary>
public class Avatar : MonoBehaviour
{
    public float rotSpeed = 1f;
    public float speed = 1f;
}
