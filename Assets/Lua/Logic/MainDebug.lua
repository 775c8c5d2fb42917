-- Debug hook, on when MainCSharp's inspector flag debuglua is set (example/run.sh --set
-- debuglua=true): once the main menu is open, refreshes the shop, chooses a hero, buys a wing and
-- chooses it, buys a hero and tries to pay for another through the wraps; the answers show in
-- the log, and the user's state 30 frames on.
if not MainCSharp.instance.debuglua then return end
local frames = -1
local update = Update
function Update(dt)
    if update then update(dt) end
    if frames < 0 and Data.currstate == "State_main" and CtrlManager.GetCtrl("MainView") ~= nil then
        frames = 0
        local main = StateManager.Instance:getCurrentState()
        main:SendGetShopData()
        main:SendSelectIndex(2)
        main:SendBuyIndex(27)
        main:SendSelectWindIndex(27)
        main:SendBuyIndex(3)
        MainCSharp.instance:getorderAndPay("4", "Smith", "hero", 1, "diamond")
    elseif frames >= 0 and frames < 30 then
        frames = frames + 1
        if frames == 30 then
            local user = peldevio.toywar.UserModel.instance
            print("debuglua: diamond " .. user:getmaterial("diamond") .. ", hero 2 in use " .. tostring(user:getheromodel("2").isusing)
                .. ", wing 27 in use " .. tostring(user:getWingModel("27").isusing) .. ", hero 3 owned " .. tostring(user:getheromodel("3") ~= nil)
                .. ", hero 4 owned " .. tostring(user:getheromodel("4") ~= nil))
        end
    end
end
