/*
 * Advances DWorld's simulation in fixed 0.05-second steps from Unity's variable frame time,
 * carrying leftover time between frames and publishing the unused fraction of a step as
 * DWorld.alpha.
 */
using UnityEngine;
using FixedMath;

public class LockStepManager : MonoBehaviour {
    #region SetUp
    const int rate = 50;

    DWorld physics;
    Fix32 accumulator;

    Fix32 fixedDelta;
    #endregion
    #region MonoBehavior
    private void Awake()
    {
        accumulator = Fix32.Zero;
        fixedDelta = (Fix32)(0.05f);
    }
    void Start () {
        physics = DWorld.Instance;
    }
	
	void Update () {
        Fix32 deltaTime = (Fix32)Time.deltaTime;

        // Capping at 0.25 s limits catch-up to five steps per frame.
        if (deltaTime > (Fix32)(0.25F))
        {
            deltaTime = (Fix32)(0.25F);
        }

        accumulator += deltaTime;
        while (accumulator >= fixedDelta)
        {
            //Logic
            physics.Step(fixedDelta);
            accumulator -= fixedDelta;
        }
        DWorld.alpha = (float)(accumulator / fixedDelta);
    }
    #endregion
}
