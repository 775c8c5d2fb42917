-- Config table base names for BaseDataMgr.InitBaseConfigDataXML, which gets them through
-- LuaScriptMgr.getCfg() (this global function), appends "Vo" and reads
-- Assets/RawRes/Data/xml/<name>Vo.xml. Loaded with require "Data.Cfg" before the tables load.
function getCfg()
    return {
        "SysBattleconfig", "SysExpConfig", "SysCommonConfig", "SysMapShrink",
        "SysSkillCondition", "SysSkillEffect", "SysSkill", "SysUnitsMain", "SysWeapon",
        "SysLanguage", "SysGameItems", "SysAiConfig", "SysGameRes", "SysPlayerName",
    }
end
