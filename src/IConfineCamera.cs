using UnityEngine;

/// <summary>
/// Keeps a camera inside an allowed area (SimpleConfiner).
/// </summary>
public interface IConfineCamera
{
    void ConfineCamera(Transform cam);
    void ChangeRange(int range);
}
