/*
 * Copies the configured whirlwind radius into a shared variable and sets center to half the scene
 * width and height. For example, 200 by 100 gives (100, 50).
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotActions")]
[TaskDescription("设置变量")]
public class SetVariables : ObjAction
{
    public SharedFix32 radiusWindChop;
    public SharedVector2F center;

    public override TaskStatus OnUpdate()
    {
        radiusWindChop.Value = ConfigManager.instance.configs.skill.windChopRadius;
        center.Value = new Vector2F((Fix32)DWorld.Instance.sceneWidth * Fix32.Half, (Fix32)DWorld.Instance.sceneHeight * Fix32.Half);
        return TaskStatus.Success;
    }
}
