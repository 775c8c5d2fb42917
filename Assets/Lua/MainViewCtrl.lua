-- The main view's controller (only Lua binds these buttons): the main view's start button opens
-- Matching, which calls ChangeScene when it is full (Matching.cs:159); the result window's back
-- button returns to the main menu.
MainViewCtrl = {}

function MainViewCtrl.ChangeScene()
    Data.map = 5
    Data.mode = EGameMode.Chaotic
    local items = {}
    for id = 0, 28 do items[id + 1] = tostring(id) end
    Data.shopitems = items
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

local update = Update
function Update(dt)
    if update then update(dt) end
    bind("MainView/Start", function() CtrlManager.OpenWindow("Matching", nil) end)
    bind("FightResult/btn_back", function() StateManager.Instance:ChangeState("State_main") end)
end
