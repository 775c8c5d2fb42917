using System.Collections;
using System.Collections.Generic;
using FixedMath;
using peldevio.toywar;

/// <summary>
/// A running battle mode (GameModeBase and its subclasses), as the heroes, the HUD and the states
/// see it.
/// </summary>
public interface IGameMode
{
    List<ObjBehavior> heroes { get; }
    RandomNum rn { get; set; }
    Fix32 time { get; }
    ObjBehavior player { get; }
    Vector2F sceneMin { get; }
    Vector2F sceneMax { get; }
    Fix32 ratioLifeMax { get; }
    bool dashEnable { get; }
    ObjBehavior crownPlayer { get; }
    Fix32 crownTime { get; }

    void Begin();
    void End();
    void Update();
    void HandleSignal(peldevio.Signal signal);
    void TryRebirthRobot();
    bool GrabCrown(int id, bool force = false);
    Vector2F RndSpawnPos();
    Vector2F RndPlayerSpawnPos();
    IEnumerator ShowDeath(ObjBehavior ob);
    void CreateFracts(string res, int num, Fix32 val, Vector2F pos, ObjBehavior self = null);
}
