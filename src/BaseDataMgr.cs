/*
 * Holds game configuration tables in memory as a two-level map from table name to row key to row
 * object. Data is loaded once, either from bytes passed through SerializerUtils.binaryDeserialize
 * or from one XML table per name in LuaScriptMgr's config list. Both load paths then run
 * ConfigManager's parse and set IsBaseDataInit, after which further load calls do nothing. Lookups
 * key the outer map by typeof(T).Name, so a row class's simple name must equal its table key. The
 * typed getters each cache one table in a field on first use and return the row cast to its Vo
 * type, or null when the key is absent.
 */
using Com.Game.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseDataMgr
{
    /// <summary>
    /// Outer key is the table name (a Vo class name such as "SysSkillVo"), inner key is the row key
    /// string; stays null until one of the load methods runs, so lookups need a load first.
    /// </summary>
    private Dictionary<String, Dictionary<String, System.Object>> data;

    private static BaseDataMgr _instance;

    /// <summary>
    /// Every construction overwrites the shared instance, so the static property returns whichever
    /// object was created last.
    /// </summary>
    public BaseDataMgr() 
    {
        _instance = this;
    }



    /// <summary>
    /// Created on first access when no object has been constructed yet.
    /// </summary>
    public static BaseDataMgr instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BaseDataMgr();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 是否初始化配置
    /// </summary>
    public bool IsBaseDataInit { get; set; }

    /// <summary>
    /// Type.GetType with a namespace-qualified name but no assembly name searches only the calling
    /// assembly and mscorlib, returning null if the type is not found; for example "SysSkillVo"
    /// resolves "Com.Game.Data.SysSkillVo".
    /// </summary>
    public Type getClzType(String clzType)
    {
        return Type.GetType("Com.Game.Data." + clzType);
    }


    /// <summary>
    /// The hard cast throws InvalidCastException unless the object is exactly this nested
    /// dictionary type; any earlier table map is replaced.
    /// </summary>
    public  void init(System.Object data)
    {
        this.data = (Dictionary<String, Dictionary<String, System.Object>>)data;
        
    }

    /// <summary>
    /// Runs after the table map is filled, which is the order both load paths keep.
    /// </summary>
    public void parse()
    {

        ConfigManager.instance.configs.parse();

    }


    private void initDataName<T>()
    {
    }

    private string getXMLFolder()
    {
        // The trailing slash lets a file name be appended directly.
        return Application.dataPath + "/RawRes/Data/xml/";
    }

    /// <summary>
    /// Does nothing once initialized; null bytes also do nothing and leave the flag false, so a
    /// later call can still load.
    /// </summary>
    public void InitBaseConfigData(byte[] bytes)
    {
        if (!IsBaseDataInit)
        {
            if (bytes != null)
            {
                System.Object obj = SerializerUtils.binaryDeserialize(bytes);
                // Works through the static instance rather than this object, so the data always
                // lands in the shared manager.
                instance.init(obj); //装载数据
                instance.parse(); //解析数据
                // The flag is set only after parse succeeds; if either step throws, the flag stays
                // false.
                instance.IsBaseDataInit = true;
            }
        }
    }

    public void InitBaseConfigDataXML()
    {
        if (!IsBaseDataInit)
        {
            // Each entry is a base table name; appending "Vo" gives both the XML name and the
            // class, so "SysSkill" loads "SysSkillVo" and is stored under the key that
            // typeof(SysSkillVo).Name produces.
            ArrayList configType = LuaScriptMgr.Instance.getCfg();
            // Starts a fresh map and discards any earlier tables.
            data = new Dictionary<string, Dictionary<string, object>>();
            for (int i = 0; i < configType.Count; i++)
            {
                Dictionary<String, System.Object> _data = SerializerUtils.loadXML2((string)configType[i] + "Vo", getClzType((string)configType[i] + "Vo"));
               
                // Dictionary.Add throws ArgumentException if the list names the same table twice.
                data.Add((String)configType[i] + "Vo", _data);
            }
            parse();
            IsBaseDataInit = true;
        }
    }

    private string getXMLNode(string nodeName, string content)
    {
        // "{0}" appears twice so the name fills both tags: ("id", "5") gives "<id>5</id>"; content
        // is inserted unescaped.
        string node = "<{0}>{1}</{0}>";
        return string.Format(node, nodeName, content);
    }

    /// <summary>
    /// Returns null when the key is null, the table or its row is absent, the table is null, or the
    /// row is not a T.
    /// </summary>
    public T GetDataById<T>(String unikey) where T : class
    {
        

        if (unikey == null)
        {
            return null;
        }

        string clzName = typeof(T).Name;

        Dictionary<String, System.Object> typeMap;
        if (!data.TryGetValue(clzName, out typeMap))
        {
            return null;
        }

        System.Object t;
        if (typeMap!=null && typeMap.TryGetValue(unikey, out t))
        {
            return t as T;
        }

        return null;
    }

    /// <summary>
    /// A missing table makes the indexer throw KeyNotFoundException, which is caught and logged,
    /// and null is returned; a found table is returned as the stored dictionary itself, so caller
    /// edits show in every later lookup.
    /// </summary>
    public Dictionary<String, System.Object> GetDicByType<T>() where T : class
    {
        Dictionary<String, System.Object> map;
        try
        {
            map = data[typeof(T).Name];
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log("warn" + "\n" + e.Message);
            UnityEngine.Debug.Log("warn" + "\n" + e.Message);
            return null;
        }

        return map;
    }

    /// <summary>
    /// Builds a new typed copy on each call; unlike GetDicByType, a missing table throws, and rows
    /// that are not a T become null values.
    /// </summary>
    public Dictionary<string, T> GetTypeDicByType<T>() where T : class
    {
        Dictionary<String, System.Object> map = data[typeof(T).Name];

        Dictionary<string, T> tMap = new Dictionary<string, T>();

        foreach (KeyValuePair<string, object> item in map)
        {
            tMap[item.Key] = item.Value as T;
        }

        return tMap;
    }

    /// <summary>
    /// Returns null for an unknown table name.
    /// </summary>
    public  Dictionary<String, System.Object> getData(String tableName)
    {
        if (data.ContainsKey(tableName))
            return data[tableName];
        return null;
    }

    public Dictionary<String, System.Object> getData(Type tt)
    {
        // Uses the simple name, so typeof(SysSkillVo) looks up "SysSkillVo".
        String tableName = tt.Name;
        return getData(tableName);
    }

    private Dictionary<String, System.Object> _sysGameResVos;
    /// <summary>
    /// First call fills the cache field through GetDicByType and later calls reuse it; this field
    /// is shared with the parameterless overload below.
    /// </summary>
    public SysBattleconfigVo GetBattleConfData(string key)
    {
        if (_sysBattleconfigVo == null)
            _sysBattleconfigVo = GetDicByType<SysBattleconfigVo>();
        if (_sysBattleconfigVo.TryGetValue(key, out System.Object d))
        {
            return d as SysBattleconfigVo;
        }
        return null;
    }

    /// <summary>
    /// 读取基础数据表
    /// </summary>
    /// <returns></returns>
    private Dictionary<String, System.Object> _sysLanguageVos;
    /// <summary>
    /// Same cache-then-lookup pattern as the battle getter, over the language table.
    /// </summary>
    public SysLanguageVo GetLanguageData(string key) {

        if (_sysLanguageVos == null)
            _sysLanguageVos = GetDicByType<SysLanguageVo>();
        if (_sysLanguageVos.TryGetValue(key, out System.Object d))
        {
            return d as SysLanguageVo;
        }
        return null;
    }


    /// <summary>
    /// 读取人物基础信息配置表
    /// </summary>
    /// <returns></returns>
    private Dictionary<String, System.Object> _sysUnitsMainDataVos;
    /// <summary>
    /// Caches the unit table on first call, then looks up by key.
    /// </summary>
    public SysUnitsMainVo GetUnitsMainData(string key)
    {

        if(_sysUnitsMainDataVos==null)
            _sysUnitsMainDataVos = GetDicByType<SysUnitsMainVo>();
        if (_sysUnitsMainDataVos.TryGetValue(key, out System.Object d))
        {
            return d as SysUnitsMainVo;
        }
        return null;
    }

    /// <summary>
    /// 战斗配置表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysBattleconfigVo;
    /// <summary>
    /// Always reads the row keyed "1", treating this table as a single configuration row.
    /// </summary>
    public SysBattleconfigVo GetBattleConfData()
    {
        if (_sysBattleconfigVo == null)
            _sysBattleconfigVo = GetDicByType<SysBattleconfigVo>();
        if (_sysBattleconfigVo.TryGetValue("1", out System.Object d))
        {
            return d as SysBattleconfigVo;
        }
        return null;
    }

    /// <summary>
    /// 武器配置表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysPlayerNameVo;
    /// <summary>
    /// The cache field is declared further down; C# field order does not affect use here.
    /// </summary>
    public SysWeaponVo GetWeaponConfData(string id)
    {
        if (_sysWeaponVo == null)
            _sysWeaponVo = GetDicByType<SysWeaponVo>();
        if (_sysWeaponVo.TryGetValue(id, out System.Object d))
        {
            return d as SysWeaponVo;
        }
        return null;
    }

    /// <summary>
    /// 角色经验配置表
    /// </summary>
    /// <returns></returns>
    private Dictionary<String, System.Object> _sysExpConfigVo;
    public SysExpConfigVo GetExpConfigData(string key)
    {
        if (_sysExpConfigVo == null)
            _sysExpConfigVo = GetDicByType<SysExpConfigVo>();
        if (_sysExpConfigVo.TryGetValue(key, out System.Object d))
        {
            return d as SysExpConfigVo;
        }
        return null;
    }

    /// <summary>
    /// 玩家名字配置表
    /// </summary>
    /// <returns></returns>
    public SysPlayerNameVo GetPlayerNameData(string key) {

        // The cache field is the one declared above the weapon getter.
        if (_sysPlayerNameVo == null)
            _sysPlayerNameVo = GetDicByType<SysPlayerNameVo>();
        if (_sysPlayerNameVo.TryGetValue(key, out System.Object d))
        {
            return d as SysPlayerNameVo;
        }
        return null;
    }

    /// <summary>
    /// 武器配置表
    /// </summary>
    /// <returns></returns>
    private Dictionary<String, System.Object> _sysWeaponVo;

    /// <summary>
    /// 装备基础配置表
    /// </summary>
    /// <returns></returns>
    private Dictionary<String, System.Object> _sysGameItemsVo;
    /// <summary>
    /// Shares its cache field with GetGameItemDic, so either call fills it for both.
    /// </summary>
    public SysGameItemsVo GetGameItemData(string key)
    {
        if (_sysGameItemsVo == null)
            _sysGameItemsVo = GetDicByType<SysGameItemsVo>();
        if (_sysGameItemsVo.TryGetValue(key, out System.Object d))
        {
            return d as SysGameItemsVo;
        }
        return null;
    }

    /// <summary>
    /// Returns the cached shared table, or null if GetDicByType found no table.
    /// </summary>
    public Dictionary<String, System.Object> GetGameItemDic()
    {
        if (_sysGameItemsVo == null)
            _sysGameItemsVo = GetDicByType<SysGameItemsVo>();
        return _sysGameItemsVo;
    }

    /// <summary>
    /// Uses the cache field declared before GetBattleConfData.
    /// </summary>
    public SysGameResVo GetGameResData(string key) {

        if (_sysGameResVos == null)
            _sysGameResVos = GetDicByType<SysGameResVo>();
        if (_sysGameResVos.TryGetValue(key, out System.Object d))
        {
            return d as SysGameResVo;
        }
        return null;
    }

    /// <summary>
    /// AI决策表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysAiConfigVo;
    public SysAiConfigVo GetAiConfigData(string key)
    {
        // Caches the AI table on first call, then looks up by key.
        if (_sysAiConfigVo == null)
            _sysAiConfigVo = GetDicByType<SysAiConfigVo>();
        if (_sysAiConfigVo.TryGetValue(key, out System.Object d))
        {
            return d as SysAiConfigVo;
        }
        return null;
    }

    /// <summary>
    /// 常用配置表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysCommonConfigVo;
    /// <summary>
    /// Like the battle overload, reads only the row keyed "1".
    /// </summary>
    public SysCommonConfigVo GetCommonConfigData()
    {
        if (_sysCommonConfigVo == null)
            _sysCommonConfigVo = GetDicByType<SysCommonConfigVo>();
        if(_sysCommonConfigVo.TryGetValue("1",out System.Object d))
        {
            return d as SysCommonConfigVo;
        }
        return null;
    }

    /// <summary>
    /// 战斗范围收缩表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysMapShrinkVo;
    public SysMapShrinkVo GetMapShrinkData(int id)
    {
        if (_sysMapShrinkVo == null)
            _sysMapShrinkVo = GetDicByType<SysMapShrinkVo>();
        // Row keys are strings, so id 3 is looked up as "3".
        if (_sysMapShrinkVo.TryGetValue(id.ToString(), out System.Object d))
        {
            return d as SysMapShrinkVo;
        }
        return null;
    }

    /// <summary>
    /// 技能数据表
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysSkillConfigVo;
    public SysSkillVo GetSkillData(string key)
    {
        // The field is named after a config table but caches the SysSkillVo table.
        if (_sysSkillConfigVo == null)
            _sysSkillConfigVo = GetDicByType<SysSkillVo>();
        if(_sysSkillConfigVo.TryGetValue(key, out System.Object d))
        {
            return d as SysSkillVo;
        }
        return null;
    }

    /// <summary>
    /// 技能发射条件
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysSkillConditionVo;
    public SysSkillConditionVo GetSkillCondition(string key)
    {
        // Caches the skill condition table on first call, then looks up by key.
        if (_sysSkillConditionVo == null)
            _sysSkillConditionVo = GetDicByType<SysSkillConditionVo>();
        if (_sysSkillConditionVo.TryGetValue(key, out System.Object d))
        {
            return d as SysSkillConditionVo;
        }
        return null;
    }

    /// <summary>
    /// 技能发射结果
    /// </summary>
    /// <returns></returns>
    /// 
    private Dictionary<String, System.Object> _sysSkillEffectVo;
    public SysSkillEffectVo GetSkillEffect(string key)
    {
        // Caches the skill effect table on first call, then looks up by key.
        if (_sysSkillEffectVo == null)
            _sysSkillEffectVo = GetDicByType<SysSkillEffectVo>();
        if(_sysSkillEffectVo.TryGetValue(key, out System.Object d))
        {
            return d as SysSkillEffectVo;
        }
        return null;
    }
}
