using FixedMath;

namespace Com.Game.Data
{
    /// <summary>
    /// Values of SysSkillVo.destroy: a skill marked SKILL_DESTROY_TRIGGER is used up once it fires.
    /// </summary>
    public static class SKILL_DESTROY
    {
        public static readonly Fix32 SKILL_DESTROY_TRIGGER = Fix32.One;
    }
}
