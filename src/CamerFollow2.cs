/*
 * Keeps the camera root exactly on the manager's follow target every frame, with no smoothing or
 * offset.
 */
using UnityEngine;
using DG.Tweening;

//一开始就完全focus到角色身上
public class CamerFollow2 : CameraControllerBase
{
	public CamerFollow2(BattleCameraMgr battleCameraMgr, Transform cameraRootTransform, Camera camera) : base(battleCameraMgr, cameraRootTransform, camera)
	{
    }

	Transform FollowTarget; 

	public Vector3 m_MaxOffset = new Vector3(1.5f, 1.5f, 1.5f);
	public float m_MaxLen = 1.5f;       
 
    public override void OnEnter()
	{
        FollowTarget = this.BattleCameraMgr.FollowTarget;
    }

    /// <summary>
    /// Ignores the role, because the position comes only from the manager's FollowTarget.
    /// </summary>
    public override void SetRoleObj(Units role, bool moveCameraImmediately = false)
	{ }

	public override void Update()
	{
        // The target is re-read each frame so that changes in BattleCameraMgr take effect. A null
        // target leaves the root where it is.
        FollowTarget = this.BattleCameraMgr.FollowTarget;
        if (FollowTarget == null)
            return;

        Vector3 pos = FollowTarget.position;
        CameraRootTransform.position = pos;          
    }
}
