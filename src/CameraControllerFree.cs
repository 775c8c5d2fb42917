using UnityEngine;

/// <summary>
/// A camera that stays where it is put instead of following a hero; a confiner (when the camera
/// has one) keeps it in range, and a player respawn brings it back onto the followed target.
/// </summary>
public class CameraControllerFree : CameraControllerBase
{
    private IConfineCamera mConfiner;

    public CameraControllerFree(BattleCameraMgr battleCameraMgr, Transform cameraRootTransform, Camera camera) : base(battleCameraMgr, cameraRootTransform, camera)
    {
        mConfiner = SimpleConfiner.Create(camera);
    }

    public virtual void PlayerRespawn()
    {
        if (BattleCameraMgr.FollowTarget != null)
        {
            CameraRootTransform.position = BattleCameraMgr.FollowTarget.position;
        }
    }

    /// <summary>Units carry no position, so a free camera has nothing to move to.</summary>
    public virtual void SetTarget(Units target)
    {
    }

    public override void Update()
    {
        if (mConfiner != null)
        {
            mConfiner.ConfineCamera(CameraRootTransform);
        }
    }
}
