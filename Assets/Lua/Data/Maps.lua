-- Scene names by build index for LuaScriptMgr.getMapdic(), which SceneLoader_gaming indexes with
-- (int)SceneIndex (0 = Login). A battle map is Stage_1 + Data.map: 5 the crown map, 6 the battle
-- royale (table rows 1 and 2).
function getMapdic()
    return {
        "Login", "Home", "Langding", "Game", "GameFB", "GameFB_size620", "GameFB_size1024",
        "GameFB_size1080", "CreateRoom", "GMode", "Stage_1", "Stage_2", "Stage_3", "Stage_4",
        "Stage_5", "Stage_Crown", "Stage_BR",
    }
end
