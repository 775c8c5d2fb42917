/*
 * Confiner that leaves the camera and its range untouched. Create returns null instead of an
 * instance.
 */
using UnityEngine;

public class SimpleConfiner : IConfineCamera
{
    public void ConfineCamera(Transform cam)
    {
    }

    public void ChangeRange(int nIndex)
	{
    }

    public static IConfineCamera Create(UnityEngine.Component c)
    {
        return null;
    }
}
