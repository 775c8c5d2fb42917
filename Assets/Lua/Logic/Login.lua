-- Guest sign-in through the SDK, the game server login, then the main menu: what only Lua does.
local AppId, AppKey = "10001", "k7Q2m9X4p1R8s5T3"     -- the app the sign-in service knows
local GamePort = 14000                                 -- the game server (Ice) on the settings' host
local host = string.match(Data.GameServer, "//([^:/]+)")
local login = StateManager.Instance:getCurrentState()
local waiting = nil
-- Clears the start's "connection failed"; the version check that runs after this may set it again,
-- and then connectAndLogin refuses.
Data.error = ""

-- The lockstep center from the settings' "frame" ("ip:port").
TooLs.StrSplit(Data.Frame)
login:setBattleServerIP(TooLs.IP, TooLs.Port)

local sdk = BraneNia.Instance
sdk.onLoginSuccess = function(userId, token, loginType)
    waiting = userId
    login:connectAndLogin(host, GamePort, "", userId, token, loginType)
end
-- A stored guest the service no longer knows is dropped by the SDK: sign in once more as a new one.
local retried = false
sdk.onLoginFail = function(code, message)
    if not retried then
        retried = true
        sdk:Login("guest")
    end
end
sdk:SetConfigUrl(Data.GameServer .. "/GAGameConfig.txt")
sdk:Init(AppId, AppKey, false)

-- The guest signs in once the login screen is up (the version check has run); the main menu once
-- the game server's user has arrived.
local signin = true
local update = Update
function Update(dt)
    if update then update(dt) end
    if signin and GameObject.Find("LoginView") ~= nil then
        signin = false
        sdk:Login("guest")
    end
    if waiting and peldevio.toywar.UserModel.instance.id == waiting then
        waiting = nil
        StateManager.Instance:ChangeState("State_main")
    end
end
