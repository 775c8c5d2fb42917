-- Debug hook, on when MainCSharp's inspector flag debuglua is set (example/run.sh --set
-- debuglua=true): every 10 s of a match, the HUD's match time and the leader of its ranking; in
-- the result, the rewards once they reach the user's gold.
if not MainCSharp.instance.debuglua then return end
local shown, gold = -1, nil
local update = Update
function Update(dt)
    if update then update(dt) end
    local user = peldevio.toywar.UserModel.instance
    if Data.currstate == "State_result" and gold ~= nil and user:getmaterial("gold") ~= gold then
        print("matchdebug: rewards in, gold " .. gold .. " -> " .. user:getmaterial("gold"))
        gold = nil
    end
    local hud, first = FightMainView.Inst, FightMainView.firstPlayer
    if Data.currstate ~= "State_gaming" or hud == nil or first == nil then return end
    gold = gold or user:getmaterial("gold")
    local t = hud:currentTime()
    if t % 10 == 0 and t ~= shown then
        shown = t
        print("matchdebug: " .. t .. " s played, ranking led by hero " .. first.UID .. " (credit " .. first.credit
            .. ", level " .. (first.level + 1) .. ", life " .. tostring(first.life) .. ")")
    end
end
