/*
 * Free camera controller whose respawn, role and target hooks do nothing, so those events never
 * move the camera.
 */
using UnityEngine;
using DG.Tweening;

//新手教程时特有的相机控制器,没有限制相机移动范围、不执行目标跟踪逻辑
public class CameraControllerAlwaysFree : CameraControllerFree
{
	public CameraControllerAlwaysFree(BattleCameraMgr battleCameraMgr, Transform cameraRootTransform, Camera camera) : base(battleCameraMgr, cameraRootTransform, camera)
	{ }

	public override void PlayerRespawn()
	{
	}

	public override void SetRoleObj(Units role, bool moveCameraImmediately = false)
	{
		//do not use role's position
	}

	public override void SetTarget(Units target)
	{
		//do nothing
	}
}
