using UnityEngine;

/// <summary>
/// The prototype level: Inst is the one in the scene (set when it wakes); player is what the
/// monsters chase.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public static LevelManager Inst;

    public Transform player;

    void Awake()
    {
        Inst = this;
    }
}
