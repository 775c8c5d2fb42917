-- Run by LuaScriptMgr.Start once the login load is complete: what only Lua does in the game.
require "Data.Cfg"
require "Data.Maps"

-- The config tables, from Assets/RawRes/Data/xml (names from getCfg).
BaseDataMgr.instance:InitBaseConfigDataXML()
require "Logic.Login"
require "Logic.MainDebug"
require "MainViewCtrl"
require "Logic.MatchDebug"
