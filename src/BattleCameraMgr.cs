using UnityEngine;

/// <summary>
/// The battle camera rig: a root that the controller (CamerFollow2) keeps on the followed hero,
/// and below it the camera ("BattleCamera", tagged MainCamera, with an AudioListener and the
/// CameraShake script) above and behind the root, looking down at it. Found in the scene or
/// created on first use (UnitySingleton).
/// </summary>
public class BattleCameraMgr : UnitySingleton<BattleCameraMgr>
{
    public float CameraHeight = 20f;
    public float CameraDistance = 12f;
    public float CameraShakeAmount = 0.1f;
    public float CameraShakeDuration = 0.1f;
    public float DashShakeAmount = 0.2f;
    public float DashShakeDuration = 0.2f;
    public float WindChopShakeAmount = 0.3f;
    public float WindChopShakeDuration = 0.3f;
    public Transform FollowTarget;

    private Camera mCamera;
    private Transform mRoot;
    private CameraShake mShake;
    private CameraControllerBase mController;

    public Camera BattleCamera
    {
        get { return mCamera; }
    }

    void Awake()
    {
        mRoot = new GameObject("BattleCameraRoot").transform;
        mRoot.SetParent(transform, false);
        GameObject go = new GameObject("BattleCamera");
        go.tag = "MainCamera";
        go.transform.SetParent(mRoot, false);
        mCamera = go.AddComponent<Camera>();
        go.AddComponent<AudioListener>();
        mShake = go.AddComponent<CameraShake>();
        // Hidden until a battle shows it.
        go.SetActive(false);
        LiftCamera(CameraHeight);
    }

    /// <summary>Puts the rig on the followed target and hands it to the follow controller.</summary>
    public void InitCamera()
    {
        LiftCamera(CameraHeight);
        mController = new CamerFollow2(this, mRoot, mCamera);
        mController.OnEnter();
        mController.Update();
    }

    /// <summary>Shows the camera; from now on it is the game's main camera.</summary>
    public void ShowCamera()
    {
        mCamera.gameObject.SetActive(true);
        Data.MainCamera = mCamera;
    }

    /// <summary>Sets the camera's height above the root, still looking at the root.</summary>
    public void LiftCamera(float height)
    {
        Vector3 p = new Vector3(0f, height, -CameraDistance);
        Transform t = mCamera.transform;
        t.localPosition = p;
        t.localRotation = Quaternion.LookRotation(p * -1f);
        mShake.originTransform = p;
    }

    public CameraShake GetCamaraShakeScripts()
    {
        return mShake;
    }

    void LateUpdate()
    {
        if (mController != null)
        {
            mController.Update();
        }
    }
}
