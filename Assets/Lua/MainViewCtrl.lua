-- The main view's controller (only Lua binds these buttons): the main view's start buttons (a crown
-- match, a battle-royale match) open Matching, which calls ChangeScene when it is full
-- (Matching.cs:159); the result window's back button returns to the main menu. Once the committed
-- rewards have reached the user, the result's analytics: the ranking's first three heroes and the
-- player's own gold reward.
MainViewCtrl = {}
local map, mode = 5, EGameMode.Chaotic
local gold = nil      -- the user's gold during the match, until its rewards are in

-- Shop item ids index their SysGameItemsVo keys (heroes 1-10, wings 26-28): set when the scripts
-- load, for the main menu's shop, and again for the match.
local function setShopitems()
    local items = {}
    for id = 0, 28 do items[id + 1] = tostring(id) end
    Data.shopitems = items
end
setShopitems()

function MainViewCtrl.ChangeScene()
    Data.map = map
    Data.mode = mode
    setShopitems()
    StateManager.Instance:ChangeState("State_gaming")
end

-- Binds a button once its window is open (and again when the window is opened anew).
local function bind(path, onClick)
    local go = GameObject.Find(path)
    if go ~= nil then
        local listener = UIEventListener.Get(go)
        if listener.onClick == nil then listener.onClick = onClick end
    end
end

local function start(m, md)
    return function()
        map, mode = m, md
        CtrlManager.OpenWindow("Matching", nil)
    end
end
local startCrown, startBR = start(5, EGameMode.Chaotic), start(6, EGameMode.BR)

local update = Update
function Update(dt)
    if update then update(dt) end
    bind("MainView/Start", startCrown)
    bind("MainView/StartBR", startBR)
    bind("FightResult/btn_back", function() StateManager.Instance:ChangeState("State_main") end)
    local user = peldevio.toywar.UserModel.instance
    if Data.currstate == "State_gaming" then
        gold = user:getmaterial("gold")
    elseif gold ~= nil and user:getmaterial("gold") ~= gold then
        State_result.Instance:RankCount()
        State_result.Instance:SelfCount(user:getmaterial("gold") - gold)
        gold = nil
    end
end
