using System;
using System.Collections.Generic;
using FixedMath;

/// <summary>
/// Battle rules of the current map, copied from SysBattleconfigVo by Configs.parse.
/// </summary>
[Serializable]
public class BattleConfig
{
    public int maxPlayer;
    public int minUnit;
    public int crownLevel;
    public int expCredit;
    public int killCredit;
    public int crownCredit;
    public List<string> aiTree = new List<string>();
    public Fix32 borderWidth;
    public Fix32 crownTime;
    public Fix32 invincibleTime;
    public Fix32 forceWindChop;
    public Fix32 knockDownTime;
}
