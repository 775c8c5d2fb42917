using UnityEngine;

/// <summary>
/// On the battle camera: ShakeCamera jitters the camera around its rest position
/// (originTransform, local to the rig root) by up to amount for duration seconds, then puts it
/// back.
/// </summary>
public class CameraShake : MonoBehaviour
{
    public Vector3 originTransform;

    private float mAmount;
    private float mTimeLeft;

    public void ShakeCamera(float amount, float duration)
    {
        // A shake already running keeps the stronger amount and the longer time left.
        mAmount = mTimeLeft > 0f ? Mathf.Max(mAmount, amount) : amount;
        mTimeLeft = Mathf.Max(mTimeLeft, duration);
    }

    void LateUpdate()
    {
        if (mTimeLeft <= 0f)
        {
            return;
        }
        mTimeLeft -= Time.deltaTime;
        if (mTimeLeft > 0f)
        {
            transform.localPosition = originTransform + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * mAmount;
        }
        else
        {
            transform.localPosition = originTransform;
        }
    }
}
