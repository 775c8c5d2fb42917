using System;
using FixedMath;

/// <summary>
/// Settings shared by every map (SysCommonConfigVo): dead reckoning of the visuals and the
/// battle-royale life bonus.
/// </summary>
[Serializable]
public class CommonConfig
{
    public bool drUse;
    public float drTime;
    public float drTime2;
    public float drTime3;
    public Fix32 brLifeAddM;
}
