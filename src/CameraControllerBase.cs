using UnityEngine;

/// <summary>
/// A battle camera controller: moves the rig root (CameraRootTransform, the camera hangs below
/// it) that BattleCameraMgr hands it. The manager calls OnEnter when the controller takes over and
/// Update once a frame after the heroes moved.
/// </summary>
public class CameraControllerBase
{
    protected BattleCameraMgr BattleCameraMgr;
    protected Transform CameraRootTransform;
    protected Camera Camera;

    public CameraControllerBase(BattleCameraMgr battleCameraMgr, Transform cameraRootTransform, Camera camera)
    {
        BattleCameraMgr = battleCameraMgr;
        CameraRootTransform = cameraRootTransform;
        Camera = camera;
    }

    public virtual void OnEnter()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void SetRoleObj(Units role, bool moveCameraImmediately = false)
    {
    }
}
