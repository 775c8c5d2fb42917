/*
 * Client-side models for a match room. HeroConfModel, HeroModel and PlayerModel copy fields from
 * network beans through merge methods that return the model itself, and PlayerModel raises
 * killChange when its kill count changes. RoomModel is a lazily created singleton. After Init
 * sizes the hero slots from the battle config, merge applies a matched BattleNB: players land in
 * slots indexed by their id, and AI players become robots numbered after the last player slot.
 * heroChange fires once per merge, and the static toString helpers format a BattleNB for the debug
 * log.
 */
using com.telnomex.threePerson.netbean;
using net.telnomex.app.rpc;
using net.telnomex.app.rpc.android;
using System.Collections.Generic;
using System;

using System.Text;
using UnityEngine;

namespace peldevio.toywar{
    /// <summary>
    /// Holds a hero's id as a string and its config id, filled from a HeroNB.
    /// </summary>
    public class HeroConfModel : Singleton<HeroConfModel>{

        private string _id = string.Empty;
        public int confid = 0;
        public HeroConfModel(){
        }

        public string uid
        {
            get { return _id; }
            set {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        public HeroConfModel merge(com.telnomex.threePerson.netbean.HeroNB heroProto)
        {
            // The numeric uid is stored in its string form.
            uid = heroProto.uid.ToString ();
            confid = heroProto.confId;
            return this;
        }
    }


    /// <summary>
    /// One seat in a room, either a matched player or an AI robot; RoomModel.merge fills the public
    /// fields directly.
    /// </summary>
    public class HeroModel{
        public int _uid;
        public int _confId;
        public int _forceId;
        public string _UserId;
        public string _username;
        public int wingsId;

        public HeroModel(){
        }

        public int confId
        {
            get { return _confId;}
            set {
                if (_confId != value)
                {
                    _confId = value;
                }
            }
        }

        /// <summary>
        /// The config id changes only when the bean marks it as specified, while user id and name
        /// are always copied.
        /// </summary>
        public HeroModel merge(com.telnomex.threePerson.netbean.PlayerInfoMatching player){
            if (player.confIdSpecified) {
                confId = player.confId;
            }
            _UserId = player.uid;
			_username = player.name;
            return this;
        }

        public override string ToString ()
        {
            return string.Format("[HeroModel: uid={0} confId={1} userId={2} userName={3}]", _uid, confId, _UserId, _username);
        }
    }

    /// <summary>
    /// Per-player battle state copied from a BattlePlayerNB.
    /// </summary>
    public class PlayerModel{
        public string _userUid = string.Empty;
        public string _userName = string.Empty;
        public int _forceId = 0;
        public float _joysickDir = 0;
        public bool _skillButtonDown = false;
        public int _kill = 0;
        public int _death = 0;
        public int _assist = 0;


        /// <summary>
        /// Raised from the kill setter, including when merge updates the kill count.
        /// </summary>
        public readonly Signal killChange = new Signal();

        public string userUid{
            get {return _userUid;}
            set {
                if (_userUid != value) {
                    _userUid = value;
                }
            }
        }

        public string userName{
            get { return _userName; }
            set {
                if (_userName != value) {
                    _userName = value;
                }
            }
        }

        public int kill
        {
            get { return _kill; }
            set {
                if (_kill != value)
                {
                    _kill = value;
                    killChange.Dispatch();

                }
            }
        }

        /// <summary>
        /// Copies only the fields the bean marks as specified and leaves the rest unchanged. Only
        /// kill goes through its property, so killChange is the single signal raised, and only when
        /// the value differs.
        /// </summary>
        public PlayerModel merge(com.telnomex.threePerson.netbean.BattlePlayerNB BattlePlayerProto){
            if (BattlePlayerProto.userUidSpecified) {
                _userUid = BattlePlayerProto.userUid;
            }

            if (BattlePlayerProto.userNameSpecified) {
                _userName = BattlePlayerProto.userName;
            }

            if (BattlePlayerProto.forceIdSpecified) {
                _forceId = BattlePlayerProto.forceId;
            }

            if (BattlePlayerProto.joysickDirSpecified) {
                _joysickDir = BattlePlayerProto.joysickDir;
            }

            if (BattlePlayerProto.skillButtonDownSpecified) {
                _skillButtonDown = BattlePlayerProto.skillButtonDown;
            }

            if (BattlePlayerProto.killSpecified) {
                kill = BattlePlayerProto.kill;
            }

            if (BattlePlayerProto.deathSpecified) {
                _death = BattlePlayerProto.death;
            }

            if (BattlePlayerProto.assistSpecified) {
                _assist = BattlePlayerProto.assist;
            }

            return this;
        }
    }

    public class RoomModel
    {
        /// <summary>
        /// Created on first access to Instance and reused after that.
        /// </summary>
        static RoomModel _instance;
        private Configs mConfigs;
        public RoomModel()
        {
            // Keeps the config reference taken at construction; Init and merge read
            // battle.maxPlayer and the AI offset from it.
            mConfigs = ConfigManager.instance.configs;
        }
        
        //房间id
        private int mRoomId;

        //随机种子
        private int mSeed;

        //房间最大玩家数
        private int mMaxPlayer;

        //玩家位
        private HeroModel[] mHeroes;

        //ai位
        private HeroModel[] mRobots;

        public Signal heroChange
        {
            get { return mHeroChange; }
        }
        /// <summary>
        /// Fires at the end of every merge, whether or not any slot changed.
        /// </summary>
        private readonly Signal mHeroChange = new Signal();


        public int roomId
        {
            get { return mRoomId; }
 
        }

        public int seed
        {
            get { return mSeed; }

        }

        public int maxPlayer
        {
            get { return mMaxPlayer; }

        }

        public HeroModel[] heroes
        {
            get { return mHeroes; }
        }

        public HeroModel[] robots
        {
            get { return mRobots; }
        }

        public static RoomModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RoomModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Builds a multi-line debug dump: room id, seed, then one line per player and one per AI
        /// player through toUserString.
        /// </summary>
        public static string toString(net.telnomex.app.rpc.BattleNB data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("roomId={" + data.uid + "}");
            sb.AppendLine("seed={" + data.randomSeed + "}");

            sb.AppendLine("players:");
            for (int i = 0; i < data.players.Length; i++)
            {
                net.telnomex.app.rpc.BattlePlayerNB p = data.players[i];
                sb.AppendLine(toUserString(p));
            }

            sb.AppendLine("ai:");

            for (int i = 0; i < data.aiPlayers.Length; i++)
            {
                net.telnomex.app.rpc.BattlePlayerAINB p = data.aiPlayers[i];
                sb.AppendLine(toUserString(p));
            }
            return sb.ToString();
        }

        /// <summary>
        /// AI overload that prints the userId field as a literal 0. Each material list is rendered
        /// as id=num pairs joined by commas, so two materials give material={a=1, b=2}.
        /// </summary>
        public static string toUserString(net.telnomex.app.rpc.BattlePlayerAINB player)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Player["
            + "id=" + player.id + ", "
            + "name=" + player.name + ", "
            + "confId=" + player.confId + ", "
            + "userId=" + 0 + ", "
                                   );

            List<string> material = new List<string>();
            for (int i = 0; i < player.materials.Length; i++)
            {
                material.Add(player.materials[i].id + "=" + player.materials[i].num);
            }
            sb.Append("material={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.killMaterials.Length; i++)
            {
                material.Add(player.killMaterials[i].id + "=" + player.killMaterials[i].num);
            }
            sb.Append(", killMaterials={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.rankMaterials.Length; i++)
            {
                material.Add(player.rankMaterials[i].id + "=" + player.rankMaterials[i].num);
            }
            sb.Append("}, rankMaterials={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.skillMaterials.Length; i++)
            {
                material.Add(player.skillMaterials[i].id + "=" + player.skillMaterials[i].num);
            }
            sb.Append("}, skillMaterials={" + String.Join(", ", material.ToArray()) + "}");

            return sb.ToString();
        }


        /// <summary>
        /// Same layout as the AI overload, but prints the player's real userId.
        /// </summary>
        public static string toUserString(net.telnomex.app.rpc.BattlePlayerNB player)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Player["
            + "id=" + player.id + ", "
            + "name=" + player.name + ", "
            + "confId=" + player.confId + ", "
            + "userId=" + player.userId + ", "
                      );

            List<string> material = new List<string>();
            for (int i = 0; i < player.materials.Length; i++)
            {
                material.Add(player.materials[i].id + "=" + player.materials[i].num);
            }
            sb.Append("material={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.killMaterials.Length; i++)
            {
                material.Add(player.killMaterials[i].id + "=" + player.killMaterials[i].num);
            }
            sb.Append(", killMaterials={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.rankMaterials.Length; i++)
            {
                material.Add(player.rankMaterials[i].id + "=" + player.rankMaterials[i].num);
            }
            sb.Append("}, rankMaterials={" + String.Join(", ", material.ToArray()) + "}");


            material = new List<string>();
            for (int i = 0; i < player.skillMaterials.Length; i++)
            {
                material.Add(player.skillMaterials[i].id + "=" + player.skillMaterials[i].num);
            }
            sb.Append("}, skillMaterials={" + String.Join(", ", material.ToArray()) + "}");

            return sb.ToString();
        }

        /// <summary>
        /// Init must run first, because it allocates mHeroes, which this method indexes.
        /// </summary>
        public void merge(net.telnomex.app.rpc.BattleNB data)
        {
            Debug.Log("----------------------------------- reqMatch callback -----------------------------------\n" + toString(data));

            // Room id, seed and maximum player count are always replaced by the latest bean.
            mRoomId = data.uid;
            mSeed = data.randomSeed;
            mMaxPlayer = data.maxPlayer;
            
            for (int i = 0; i < data.players.Length; i++)
            {
                net.telnomex.app.rpc.BattlePlayerNB p = data.players[i];
                // Slots are indexed by player id, which has to be below the configured maxPlayer.
                // A filled slot is kept, so a later merge never replaces an existing hero.
                if (mHeroes[p.id] == null)
                {
                    HeroModel hero = new HeroModel();
                    // New heroes take every field straight from the bean without going through
                    // HeroModel.merge.
                    hero._uid =   p.id;
                    hero._forceId = p.teamId;
                    hero._UserId = p.userId;
                    hero._username = p.name;
                    hero._confId = p.confId;
                    hero.wingsId = p.wingId;
                    mHeroes[p.id] = hero;
                }
            }

            // Robots are built once per Init and skipped when MainCSharp turns AI off; later
            // merges leave them unchanged.
            if (mRobots == null && !MainCSharp.instance.noAI)
            {
                mRobots = new HeroModel[data.aiPlayers.Length];
                for (int i = 0; i < data.aiPlayers.Length; i++)
                {
                    HeroModel hero = new HeroModel();
                    // Robot uids continue after the player slots, so with maxPlayer 4 the robots
                    // get 4, 5, 6.
                    hero._uid = mConfigs.battle.maxPlayer + i;
                    hero._forceId = data.aiPlayers[i].teamId;
                    // AI config ids are shifted by the offset read from Configs.
                    hero._confId = data.aiPlayers[i].confId + (int)mConfigs.GetAiIDoffset();
                    hero._username = data.aiPlayers[i].name;
                    hero.wingsId = data.aiPlayers[i].wingId;
                    mRobots[i] = hero;
                }
            }
            heroChange.Dispatch();
        }


        /// <summary>
        /// Resets the room for a new match with empty hero slots sized to the configured maximum
        /// and no robots, so the next merge rebuilds both.
        /// </summary>
        public void Init()
        {
            mHeroes = new HeroModel[mConfigs.battle.maxPlayer];
            mRobots = null;
        }
        
        
        public override string ToString()
        {
            // Arrays use their default ToString here, so heroes and robots print as type names,
            // not contents.
            return string.Format("[RoomModel: roomId={0}, seed={1}, heroes={2}, robots={3}]", 
                                 roomId, seed, heroes, robots);
        }

        /// <summary>
        /// Counts filled hero slots, so [A, null, B, null] gives 2. Init must have run first so
        /// that heroes is not null.
        /// </summary>
        public int GetPlayerNum()
        {
            int num = 0;
            for (var i = 0; i < heroes.Length; i++)
            {
                if (heroes[i] != null)
                {
                    num++;
                }
            }
            return num;
        }

    }
}
