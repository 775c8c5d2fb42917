-- Loaded once by SkillMgr.getInstance. testFunc is called by a skill effect whose lua_script is
-- set (Effect.Tigger); it reports the cast and changes nothing.
function testFunc(caster, target)
    print("testFunc: hero " .. caster.UID .. " (level " .. caster.level .. ", life " .. tostring(caster.life)
        .. ") on " .. (target and target.UID or "no target"))
end
