/*
 * Camera settings component. The range defaults span the full float range, leaving movement
 * unbounded unless narrowed.
 */
using UnityEngine;

public class CameraParams : MonoBehaviour
{
    public bool alwaysFocusRole;//总是聚焦在这个人身上

    public bool isFree;//独立的相机控制器

    public float cameraFov = 30.0f;//镜头观察角度
    public Vector2 rangeX = new Vector2(float.MinValue, float.MaxValue);//控制器x方向运动范围
    public Vector2 rangeZ = new Vector2(float.MinValue, float.MaxValue);//控制器z方向运动范围
}
