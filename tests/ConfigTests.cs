/*
 * Checks the config data three ways. First, the tables loaded through Lua as the game loads them
 * are compared field by field with the shipped XML, read here by XElement. Second, the battle
 * settings and formulas that Configs derives from those rows are checked. Third, ConfReader's
 * remote tables are written here in its binary layout, gzipped and served over loopback HTTP.
 * Rows, Ordered, D and Near turn file text into expected values, so most expectations follow the
 * files rather than fixed numbers. LoadAsLua runs before any BaseDataMgr or ConfigManager lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Com.Game.Data;
using FixedMath;
using peldevio.microgame.io.excel;
using Servers;
using UnityEngine;
using Xunit;
using Row = System.Collections.Generic.Dictionary<string, string>;

/// <summary>
/// The config tables as the program loads them (Main.lua → BaseDataMgr.InitBaseConfigDataXML with
/// Data/Cfg.lua's getCfg), the battle tuning Configs takes from them, the language switch, and the
/// remote binary tables (ConfReader). Expectations come from the shipped files' text, read here
/// apart from SerializerUtils.
/// </summary>
public class ConfigTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the Guid gives each test its own folder, which
    /// Dispose removes.
    /// </summary>
    private readonly string temp = Path.Combine(Path.GetTempPath(), "config-tests-" + Guid.NewGuid().ToString("N"));

    public ConfigTests()
    {
        HeadlessHost.Reset();
        HeadlessHost.PersistentDataPath = temp;
    }

    public void Dispose()
    {
        HeadlessHost.PersistentDataPath = null;
        Directory.Delete(temp, true);
    }

    private static string XmlFile(string table)
    {
        return Path.Combine(Application.dataPath, "RawRes/Data/xml", table + ".xml");
    }

    /// <summary>A shipped table: unikey → (column → text).</summary>
    private static Dictionary<string, Row> Rows(string table)
    {
        // Every child element of a row, unikey included, becomes a column entry; ToDictionary
        // throws on a repeated unikey or a repeated column, which fails the test.
        return XElement.Load(XmlFile(table)).Elements("row").ToDictionary(
            r => r.Element("unikey").Value, r => r.Elements().ToDictionary(f => f.Name.LocalName, f => f.Value));
    }

    private static List<Row> Ordered(string table)
    {
        // Sorted by unikey as a number, so row 10 follows row 9 rather than row 1.
        return Rows(table).Values.OrderBy(r => int.Parse(r["unikey"])).ToList();
    }

    private static double D(string text)
    {
        // Invariant culture, so a decimal point parses the same under any machine locale.
        return double.Parse(text, CultureInfo.InvariantCulture);
    }

    private static IEnumerable<double> Round(IEnumerable<Fix32> values)
    {
        // Rounded to six places so that fixed-point values match the decimal text of the files.
        return values.Select(x => Math.Round((double)x, 6));
    }

    private static void Near(double expected, object actual)
    {
        double a = actual is Fix32 f ? (double)f : Convert.ToDouble(actual);
        // A relative tolerance with a floor: 1e-6 for expected values up to 1 in size, and 0.002
        // for an expected 2000.
        double tolerance = 1e-6 * Math.Max(1, Math.Abs(expected));
        Assert.InRange(a, expected - tolerance, expected + tolerance);
    }

    /// <summary>
    /// Loads the tables as Main.lua does (BaseDataMgr.instance:InitBaseConfigDataXML() through the
    /// wrap) into a fresh BaseDataMgr; returns the table names getCfg lists.
    /// </summary>
    private static List<string> LoadAsLua()
    {
        // Reuses a running Lua manager, as after Harness.Boot, or else constructs one; the result
        // is discarded, so the constructor is what sets Instance.
        if (LuaScriptMgr.Instance == null)
        {
            new LuaScriptMgr();
        }
        // Data.Cfg runs first because getCfg, read at the end, lists its tables.
        LuaScriptMgr.Instance.DoFile("Data.Cfg");
        new BaseDataMgr();
        // The Lua function gets the fresh manager as its argument and has to leave IsBaseDataInit
        // set.
        LuaScriptMgr.Instance.CallLuaFunction("BaseDataMgr.InitBaseConfigDataXML", BaseDataMgr.instance);
        Assert.True(BaseDataMgr.instance.IsBaseDataInit);
        // getCfg names lack the suffix: SysSkill becomes SysSkillVo, which is the name of both the
        // XML file and the loaded table.
        return LuaScriptMgr.Instance.getCfg().Cast<string>().Select(n => n + "Vo").ToList();
    }

    [Fact]
    public void Tables_load_from_the_shipped_files_as_xml_and_binary_and_getters_return_their_rows()
    {
        List<string> tables = LoadAsLua();
        // XmlFile("x") only supplies the folder; no file named x is opened.
        IEnumerable<string> shipped = Directory.GetFiles(Path.GetDirectoryName(XmlFile("x")), "*.xml").Select(Path.GetFileNameWithoutExtension);
        // The tables getCfg names and the XML files shipped must be the same set.
        Assert.Equal(shipped.OrderBy(n => n), tables.OrderBy(n => n));
        BaseDataMgr m = BaseDataMgr.instance;
        // Maps each table to its by-key getter; GetMapShrinkData takes an int, and the common
        // config has one row, so here any key but 1 gives null.
        Dictionary<string, Func<string, object>> getters = new Dictionary<string, Func<string, object>>
        {
            { "SysBattleconfigVo", m.GetBattleConfData }, { "SysExpConfigVo", m.GetExpConfigData },
            { "SysUnitsMainVo", m.GetUnitsMainData }, { "SysWeaponVo", m.GetWeaponConfData },
            { "SysLanguageVo", m.GetLanguageData }, { "SysGameItemsVo", m.GetGameItemData },
            { "SysGameResVo", m.GetGameResData }, { "SysAiConfigVo", m.GetAiConfigData },
            { "SysPlayerNameVo", m.GetPlayerNameData }, { "SysSkillVo", m.GetSkillData },
            { "SysSkillConditionVo", m.GetSkillCondition }, { "SysSkillEffectVo", m.GetSkillEffect },
            { "SysMapShrinkVo", k => m.GetMapShrinkData(int.Parse(k)) },
            { "SysCommonConfigVo", k => k == "1" ? m.GetCommonConfigData() : null },
        };
        foreach (string table in tables)
        {
            Dictionary<string, object> loaded = m.getData(table);
            // The loaded keys must match the file's unikeys exactly, with no extra or missing
            // rows.
            Assert.Equal(Rows(table).Keys.OrderBy(k => k), loaded.Keys.OrderBy(k => k));
            foreach (KeyValuePair<string, Row> row in Rows(table))
            {
                object vo = loaded[row.Key];
                // The same instance, so the getter hands back the stored object itself.
                Assert.Same(vo, getters[table](row.Key));
                foreach (KeyValuePair<string, string> col in row.Value)
                {
                    // Each XML column has to be a public field of the same name; otherwise
                    // GetField returns null and the call throws, failing the test.
                    object v = vo.GetType().GetField(col.Key).GetValue(vo);
                    if (v is string || v is bool)
                    {
                        // Text columns compare as written, and bool fields compare as lowercase
                        // true or false.
                        Assert.Equal(col.Value, v is bool b ? (b ? "true" : "false") : v);
                    }
                    else
                    {
                        Near(D(col.Value), v);
                    }
                }
            }
            // A key no row has gives null, not a throw.
            Assert.Null(getters[table]("999"));
        }
        // The player icon lookup for an unknown unit gives an empty string rather than null.
        Assert.Equal("", ConfigManager.instance.configs.GetPlayerIcon("999"));

        // The binary form (the files' bytes one after another) loads the same rows.
        Dictionary<string, Dictionary<string, object>> xml = tables.ToDictionary(t => t, t => m.getData(t));
        // The files' bytes are joined in getCfg order, the same order the tables were listed in.
        new BaseDataMgr().InitBaseConfigData(tables.SelectMany(t => File.ReadAllBytes(XmlFile(t))).ToArray());
        Assert.True(BaseDataMgr.instance.IsBaseDataInit);
        foreach (string table in tables)
        {
            Dictionary<string, object> loaded = BaseDataMgr.instance.getData(table);
            Assert.Equal(xml[table].Keys, loaded.Keys);
            foreach (KeyValuePair<string, object> row in xml[table])
            {
                // Each public field of each row must equal its XML-loaded counterpart.
                Assert.All(row.Value.GetType().GetFields(), f => Assert.Equal(f.GetValue(row.Value), f.GetValue(loaded[row.Key])));
            }
        }
    }

    [Fact]
    public void Parse_of_a_map_fills_every_section_and_the_skill_registry_from_its_rows()
    {
        // The boot supplies noDR, which is read below for the common section.
        MainCSharp boot = Harness.Boot();
        LoadAsLua();
        Configs c = ConfigManager.instance.configs;
        // Parse selects the battle row by its unikey, here 2.
        c.parse("2");

        Row b = Rows("SysBattleconfigVo")["2"];
        List<Row> levels = Ordered("SysExpConfigVo");
        // The level lists come from the exp table in unikey order, one entry per row.
        Assert.Equal(levels.Select(r => D(r["needExp"])), Round(c.level.expList));
        Assert.Equal(levels.Select(r => D(r["scale"])), Round(c.level.scaleList));
        Assert.Equal(levels.Select(r => D(r["dashScale"])), Round(c.level.dashScaleList));
        // The harm and life lists are the battle row's comma-separated columns, split and parsed
        // in order.
        Assert.Equal(b["HarmList"].Split(',').Select(D), Round(c.level.harmList));
        Assert.Equal(b["LifeList"].Split(',').Select(D), Round(c.level.lifeList));
        // Every number of skill, rage, fract and battle is the battle row's column of that name
        // (case and '_' aside), but for these three.
        Dictionary<string, string> renamed = new Dictionary<string, string>
        {
            { "fracDistMin", "FractDistMin" }, { "fracDistMax", "FractDistMax" }, { "forceWindChop", "WindChopForce" },
        };
        // Underscores are dropped and the text lowercased, so a column named Rage_Max would match
        // a field rageMax.
        Func<string, string> norm = s => s.Replace("_", "").ToLowerInvariant();
        foreach (object section in new object[] { c.skill, c.rage, c.fract, c.battle })
        {
            // String lists such as aiTree, and crownLevel, are left out here and checked on their
            // own below.
            foreach (FieldInfo f in section.GetType().GetFields().Where(f => f.FieldType != typeof(List<string>) && f.Name != "crownLevel"))
            {
                // Single throws when no column, or more than one, normalises to the field's name,
                // so every such field needs exactly one matching column.
                string column = renamed.TryGetValue(f.Name, out string r) ? r : b.Keys.Single(k => norm(k) == norm(f.Name));
                Near(D(b[column]), f.GetValue(section));
            }
        }
        // The table's crown level is one-based, the config's zero-based.
        Assert.Equal(int.Parse(b["crownLevel"]) - 1, c.battle.crownLevel);
        Assert.Equal(b["aiTreeList"].Split(','), c.battle.aiTree);

        Row common = Rows("SysCommonConfigVo")["1"];
        // drUse is the inverse of the boot's noDR flag.
        Assert.Equal(!boot.noDR, c.common.drUse);
        Near(D(common["dr_time"]), c.common.drTime);
        // drTime3 is drTime cubed: a dr_time of 2 gives 8.
        Near(Math.Pow(D(common["dr_time"]), 3), c.common.drTime3);
        Near(D(common["br_lifeadd_m"]), c.common.brLifeAddM);

        // Map shrink entries flatten to time, shrink and harm triples, in unikey order.
        Assert.Equal(Ordered("SysMapShrinkVo").SelectMany(r => new[] { D(r["time"]), D(r["shrink"]), D(r["harm"]) }),
            Round(c.ms.SelectMany(m => new[] { m.time, m.shrink, m.harm })));

        // Every shipped skill is registered with its condition and effect, and every effect's next
        // one is found: the loaders stop at the first gap in ids 1.. and key by id.
        foreach (Row s in Rows("SysSkillVo").Values)
        {
            Assert.NotNull(SkillMgr.getInstance().GetSkillById(s["unikey"]));
            Assert.NotNull(ConditionLoader.getInstance().getConditionById(s["condition"]));
            Assert.NotNull(EffectLoader.GetInstance().getEffectById(s["effect"]));
        }
        // A nexteffect of 0 ends a chain and is not looked up.
        foreach (Row e in Rows("SysSkillEffectVo").Values.Where(e => e["nexteffect"] != "0"))
        {
            Assert.NotNull(EffectLoader.GetInstance().getEffectById(e["nexteffect"]));
        }
    }

    [Fact]
    public void Formulas_give_the_values_the_rows_imply()
    {
        LoadAsLua();
        Configs c = ConfigManager.instance.configs;
        List<Row> levels = Ordered("SysExpConfigVo");
        foreach (Row u in Rows("SysUnitsMainVo").Values)
        {
            SysUnitsMainVo vo = BaseDataMgr.instance.GetUnitsMainData(u["unikey"]);
            // Two levels past the table's last: the level lists hold at their top entry.
            for (int level = 0; level < levels.Count + 2; level++)
            {
                // Harm grows linearly with level: initial 10, upgrade 2 and base 1.5 at level 3
                // give 10 + 3 × 2 × 1.5 = 19, and level 0 gives the initial value.
                double harm = D(u["initial_attack"]) + level * D(u["upgrade_attack"]) * D(u["attack_base"]);
                double spin = D(u["initial_spinSpd"]) * (1 + level * D(u["upgrade_spinspeed"]));
                Near(harm, c.GetHarm(vo, level, Fix32.Zero));
                // Wind-chop and dash harm are that harm scaled by the unit's ratio columns.
                Near(harm * D(u["windChopHarmRatio"]), c.GetWindChopHarm(vo, level, Fix32.Zero));
                Near(harm * D(u["dash_harm_ratio"]), c.GetDashHarm(vo, level, Fix32.Zero));
                // One below max rage the spin speed is the plain formula; at max rage it is also
                // multiplied by rage_spinspd.
                Near(spin, c.GetSpinSpeed(vo, level, vo.max_rage - (Fix32)1));
                Near(spin * D(u["rage_spinspd"]), c.GetSpinSpeed(vo, level, vo.max_rage));
                // Life follows the same linear rule with the hp columns.
                Near(D(u["initial_maxhp"]) + level * D(u["upgrade_hp"]) * D(u["hp_base"]), c.level.GetLife(vo, level));
                // The exp row index is capped at the last row: with five rows, levels 5 and 6 both
                // read row 4.
                Row top = levels[Math.Min(level, levels.Count - 1)];
                Near(D(top["needExp"]), c.level.GetExp(level));
                // Scale and dash scale multiply the level's factor by the unit's own scale column.
                Near(D(top["scale"]) * D(u["scale"]), c.level.GetScale(vo, level));
                Near(D(top["dashScale"]) * D(u["scale"]), c.level.GetDashScale(vo, level));
            }
            Near(D(u["whirlwind_swoonTime"]), c.GetKnockDownTime(vo));
            Assert.Equal(int.Parse(u["shop_consume"]), c.GetShopConsume(vo));
            // The icon lookup is keyed by the unit's unikey.
            Assert.Equal(u["icon"], c.GetPlayerIcon(u["unikey"]));
        }
        // Drop ratios and the rest from the default battle row; match and crown time by map row.
        Dictionary<string, Row> battle = Rows("SysBattleconfigVo");
        Near(D(battle["1"]["expRatio"]), c.GetDropExpRatio());
        Near(D(battle["1"]["hpDropRatio"]), c.GetDropHpRatio());
        Near(D(battle["1"]["RageThreshold"]), c.GetRageThreshold());
        Near(D(battle["1"]["AiIdOffset"]), c.GetAiIDoffset());
        // GetTimePerGames reads the default row 1, while GetTimePerGame and GetCrownTime take the
        // map row's key.
        Near(D(battle["1"]["maxTime"]), c.GetTimePerGames());
        Near(D(battle["4"]["maxTime"]), c.GetTimePerGame("4"));
        Near(D(battle["3"]["crownTime"]), c.GetCrownTime("3"));
    }

    [Fact]
    public void Language_switch_sets_every_indexed_label_and_is_remembered()
    {
        // The boot provides the MainCSharp whose language methods are under test.
        MainCSharp boot = Harness.Boot();
        LoadAsLua();
        Dictionary<string, Row> lang = Rows("SysLanguageVo");
        // A view: label "A" (row 21), "Hidden/B" (row 22, under an inactive object), "Plain" (none).
        Func<Transform> view = () =>
        {
            Transform root = new GameObject("View").transform;
            GameObject hidden = new GameObject("Hidden");
            hidden.transform.SetParent(root);
            hidden.SetActive(false);
            // Index 0 has to leave the label untouched, so Plain keeps its dash.
            foreach ((string name, Transform parent, int index) in new[] { ("A", root, 21), ("B", hidden.transform, 22), ("Plain", root, 0) })
            {
                UILabel l = new GameObject(name).AddComponent<UILabel>();
                l.transform.SetParent(parent);
                l.LanguageIndex = index;
                l.text = "-";
            }
            return root;
        };
        // Expects A and Hidden/B to show rows 21 and 22 from the given column, so labels under
        // inactive objects are set too, and Plain to still read the dash.
        Action<Transform, string> shows = (root, column) => Assert.Equal(new[] { lang["21"][column], lang["22"][column], "-" },
            new[] { "A", "Hidden/B", "Plain" }.Select(p => root.Find(p).GetComponent<UILabel>().text));

        // First start: no choice saved yet, so English.
        Transform first = view();
        boot.InitLanguage(first);
        shows(first, "english");

        // The name of the passed GameObject picks the language column, and the choice is saved
        // under the Language key in PlayerPrefs.
        boot.ChangeLangeuage(new GameObject("chinese"), first);
        shows(first, "chinese");
        Assert.Equal("chinese", PlayerPrefs.GetString("Language"));
        Transform later = view();
        // A view built after the switch picks up the saved choice in InitLanguage.
        boot.InitLanguage(later);
        shows(later, "chinese");

        boot.ChangeLangeuage(new GameObject("english"), first);
        shows(first, "english");
        Assert.Equal("english", PlayerPrefs.GetString("Language"));
    }

    // The remote table file (ByteUtil's encoding): big-endian int32/float/double; a string is an
    // unsigned 16-bit big-endian byte count and UTF-8 bytes. A block is confId, byte length, field
    // names, then rows of (field count, (field index, value)...).
    private static void Put(Stream s, object v)
    {
        // BitConverter yields machine byte order, so for numbers it is reversed on little-endian
        // machines to get big-endian; anything that is not a string, double or float is unboxed as
        // int, so other types such as long throw.
        byte[] b = v is string t ? Encoding.UTF8.GetBytes(t) : v is double d ? BitConverter.GetBytes(d)
            : v is float f ? BitConverter.GetBytes(f) : BitConverter.GetBytes((int)v);
        if (v is string)
        {
            // A two-byte length, high byte first: Box1 is written as 0, 4 and then its four bytes.
            s.Write(new[] { (byte)(b.Length >> 8), (byte)b.Length });
        }
        else if (BitConverter.IsLittleEndian)
        {
            Array.Reverse(b);
        }
        s.Write(b);
    }

    /// <summary>One block; a row is field index, value, field index, value ...</summary>
    private static void Block(Stream file, string confId, string fields, params object[][] rows)
    {
        // The body is buffered so that its byte length can be written ahead of it.
        MemoryStream body = new MemoryStream();
        string[] names = fields.Split(',');
        // The field count comes before the names.
        Put(body, names.Length);
        Array.ForEach(names, n => Put(body, n));
        foreach (object[] row in rows)
        {
            // Rows hold index and value pairs, so the count is half the array: { 0, 5, 1, "Start"
            // } holds two fields.
            Put(body, row.Length / 2);
            Array.ForEach(row, v => Put(body, v));
        }
        // The block header is the confId string, then the body's length as an int32.
        Put(file, confId);
        Put(file, (int)body.Length);
        body.WriteTo(file);
    }

    /// <summary>Gzips the blocks into a file the HTTP stand-in serves on loopback, and parses it.</summary>
    private ConfReader ParseServed(Action<Stream> blocks)
    {
        string root = Directory.CreateDirectory(Path.Combine(temp, "www")).FullName;
        using (GZipStream gz = new GZipStream(File.Create(Path.Combine(root, "conf.bytes")), CompressionLevel.Optimal))
        {
            // Disposing the gzip stream at the end of the using block flushes and closes the file
            // before the server reads it.
            blocks(gz);
        }
        HttpServer server = new HttpServer(root);
        // The URL is taken from BaseUrl after Start(0) rather than fixed.
        server.Start(0);
        try
        {
            ConfReader reader = new ConfReader();
            // parse has to finish reading before it returns, since the finally stops the server as
            // soon as this method exits.
            reader.parse(server.BaseUrl + "conf.bytes");
            return reader;
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void ConfReader_reads_a_gzip_table_file_served_on_loopback()
    {
        ConfReader r = ParseServed(f =>
        {
            // The second TeamScene row lists only fields 4 and 0, in that order, and its unlisted
            // fields read back as 0.
            Block(f, "scene.xlsx/TeamScene", "time,teamMemberCount,sceneWidth,sceneHeight,boxNum,boxRefreshTime",
                new object[] { 0, 180, 1, 3, 2, 60, 3, 40, 4, 12, 5, 15 }, new object[] { 4, 7, 0, 90 });
            // Each value's type matches its field: bodyWidth is a double, the other measures are
            // floats, and the rest are ints and strings.
            Block(f, "obj.xlsx/Hero", "id,name,exp,prefab,desc,bodyWidth,movePerSecond,hp,attackRadius,attack,attackInterval,destoryReward",
                new object[] { 0, 1, 1, "骑士", 2, 10, 3, "Hero1", 4, "剑", 5, 1.25, 6, 5.5f, 7, 100f, 8, 2.5f, 9, 20f, 10, 0.75f, 11, 30 },
                new object[] { 1, "Monk", 0, 2 });
            Block(f, "obj.xlsx/Box", "id,name,prefab,desc,bodyWidth,hp,exp,att",
                new object[] { 0, 7, 1, "crate", 2, "Box1", 3, "", 4, 0.5, 5, 40, 6, 5, 7, 1 });
            Block(f, "obj.xlsx/Skill", "skillID,name", new object[] { 0, 3, 1, "Dash" });
            Block(f, "system.xlsx/Language", "id,zh_cn,zh_tw,en,jp", new object[] { 0, 5, 1, "开始", 2, "開始", 3, "Start", 4, "スタート" });
        });

        // A row may leave fields out and list the others in any order.
        Assert.Equal(new[] { (180, 3, 60, 40, 12, 15), (90, 0, 0, 0, 7, 0) },
            r.scene_xlsx_TeamScene.Select(t => (t.time, t.teamMemberCount, t.sceneWidth, t.sceneHeight, t.boxNum, t.boxRefreshTime)));
        // The Hero, Box and Language tables are indexed by their id field.
        var h = r.obj_xlsx_Hero[1];
        Assert.Equal(("骑士", 10, "Hero1", "剑", 1.25, 30), (h.name, h.exp, h.prefab, h.desc, h.bodyWidth, h.destoryReward));
        Assert.Equal(new[] { 5.5f, 100f, 2.5f, 20f, 0.75f }, new[] { h.movePerSecond, h.hp, h.attackRadius, h.attack, h.attackInterval });
        Assert.Equal("Monk", r.obj_xlsx_Hero[2].name);
        var x = r.obj_xlsx_Box[7];
        // An empty string is written as a zero length and reads back as empty, not null.
        Assert.Equal(("crate", "Box1", "", 0.5, 40, 5, 1), (x.name, x.prefab, x.desc, x.bodyWidth, x.hp, x.exp, x.att));
        Assert.Equal((3, "Dash"), (r.obj_xlsx_Skill.Single().skillID.Value, r.obj_xlsx_Skill.Single().name));
        var l = r.system_xlsx_Language[5];
        Assert.Equal(("开始", "開始", "Start", "スタート"), (l.zh_cn, l.zh_tw, l.en, l.jp));
    }

    [Fact]
    public void ConfReader_skips_a_table_it_does_not_know()
    {
        ConfReader r = ParseServed(f =>
        {
            // The unknown block comes first, so the Language block after it is read only if the
            // reader gets past the unknown one intact.
            Block(f, "obj.xlsx/Bullet", "id,speed", new object[] { 0, 1, 1, 12f });
            Block(f, "system.xlsx/Language", "id,zh_cn,zh_tw,en,jp", new object[] { 0, 6, 3, "Login" });
        });
        Assert.Equal("Login", r.system_xlsx_Language.Single().Value.en);
    }
}
