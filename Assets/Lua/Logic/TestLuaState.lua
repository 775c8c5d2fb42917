-- Test fixture (tests/LuaTests.cs): a game state written in Lua, entered with
-- StateManager.ChangeState("TestLuaState"); its hooks call C# through the wraps.
TestLuaState = {}
local kept

function TestLuaState.OnEnter()
    Data.map = Data.map + 1
    Data.mode = EGameMode.BR
    GameMessageManager.RegistMessage(ClientC2C.UI_Para, TestLuaState.OnMsg)
    local ok, err = pcall(StateManager.Instance.ChangeState, StateManager.Instance)
    Data.error = ok and "no error" or err
end

function TestLuaState.OnUpdate()
    Data.speed = Data.speed + 1
end

-- Takes the battle section out of the Configs the message carries (back on exit).
function TestLuaState.OnMsg(msg)
    local cfg = msg.Param
    kept = {cfg = cfg, copy = Configs.New()}
    kept.copy.battle = cfg.battle
    cfg.battle = nil
    Data.SDK_URL = cfg:GetENTex("86")
end

function TestLuaState.OnExit()
    GameMessageManager.UnRegistMessage(ClientC2C.UI_Para, TestLuaState.OnMsg)
    if kept then kept.cfg.battle = kept.copy.battle end
end

-- For the DelegateFactory test: a click handler.
return function(go) Data.error = "clicked " .. tostring(go) end
