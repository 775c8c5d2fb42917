/*
 * Fits camera viewports to a target height-to-width ratio, 9:16 by default, by shrinking the
 * viewport rect and centring it so bars fill the leftover space. SetupCameras passes each array
 * entry to SetupCamera, and RestoreCamera returns a camera to the full screen.
 */
using UnityEngine;
public class CamRatio
{
    public static void SetupCameras(Camera[] cams, float expectRatio = 0.5625f)
    {
        if (cams == null || cams.Length < 1)
        {
            return;
        }
        for (int i = 0; i < cams.Length; i++)
        {
            SetupCamera(cams[i], expectRatio);
        }
    }

    /// <summary>
    /// fit the camera viewport to the expected ratio, leaving bars on the extra space
    /// </summary>
    public static void SetupCamera(Camera cam, float expectRatio = 9f/16)
    {
        if (cam == null)
        {
            return;
        }
        float ratio = (float)(Screen.height) / Screen.width;
        float dif = 0;
        if (ratio > expectRatio)
        {
            // A screen taller than the target gets bars top and bottom. For example, ratio 1 gives
            // dif 0.4375, so each bar is 0.21875 high.
            dif = (ratio - expectRatio) / ratio;
            float y = dif / 2;
            cam.rect = new Rect(0f, y, 1f, 1 - dif);
        }
        else if (ratio < expectRatio)
        {
            // A screen wider than the target gets side bars. For example, ratio 0.5 gives dif
            // ≈0.111, so the width is ≈0.889. Equal ratios leave the rect unchanged.
            dif = (1f / ratio - 1f / expectRatio) * ratio;
            float x = dif / 2;
            cam.rect = new Rect(x, 0f, 1 - dif, 1f);
        }
    }

	public static void RestoreCamera(Camera cam)
	{
		if (cam)
		{
			cam.rect = new Rect(0, 0, 1, 1);
		}
	}
}
