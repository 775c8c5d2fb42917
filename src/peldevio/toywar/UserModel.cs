/*
 * Client-side profile of the logged-in user: name, check-in data, owned wings and heroes, and
 * material counts. merge applies a UserNB update field by field and skips fields without a value.
 * It keeps wings and heroes in dictionaries keyed by string ids, alongside the raw arrays. The id
 * setter raises idChange only when the id really changes, and the material helpers read and adjust
 * counts by material id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using peldevio.fsm;
using net.telnomex.app.rpc.android;
using net.telnomex.app.rpc;
using peldevio.uiframevalrora;


namespace peldevio.toywar{
    /// <summary>
    /// Owned hero entry holding its id string and whether it is in use.
    /// </summary>
    public class heroModel{
        public string id;
        public bool isusing;

        public heroModel(){
        }
    }

    public class wingModel{
        public string id;
        public bool isusing;

        public wingModel(){
        }
    }


    /// <summary>
    /// Reachable through the lazily created instance. SystemModel builds its own UserModel in
    /// logined, so the two are separate objects.
    /// </summary>
    public class UserModel
    {


        protected static UserModel s_instance;
		
        public string name;
        public WingNB []wings;
        public MaterialNB []materials;
        public HeroNB[] heroes;
        public bool canGetLoginBonus = false;
        public int CheckinTimes = 0;
        public string currSelectedHero = string.Empty;
        public Dictionary<string ,heroModel>  heroModelLst = new Dictionary<string, heroModel>();
        public Dictionary<string, int> materilLst = new Dictionary<string, int>();
        public Dictionary<string, wingModel> wingList = new Dictionary<string, wingModel>();

        public readonly Signal idChange = new Signal();

        /// <summary>
        /// A missing material reads as 0.
        /// </summary>
        public int getmaterial(string mat){
            if(materilLst.ContainsKey(mat)){
                return materilLst[mat];
            }else {
                return 0;
            }
        }

        /// <summary>
        /// Overwrites an existing count or inserts a new one.
        /// </summary>
        public void setmaterial(string mat,int value){
            materilLst[mat] = value;
        }

        /// <summary>
        /// Adds to an existing count or starts a new one at value, so 5 then +3 gives 8.
        /// </summary>
        public void addmaterial(string mat, int value){
            if (materilLst.ContainsKey(mat)) {
                materilLst [mat] += value;
            } else {
                materilLst [mat] = value;
            }
        }

        /// <summary>
        /// Returns null for an unknown key instead of throwing, and getWingModel does the same.
        /// </summary>
        public heroModel getheromodel(string key){
            if(heroModelLst.ContainsKey(key)){
                return heroModelLst[key];
            }else {
                return null;
            }
        }

        public wingModel getWingModel(string key){
            if(wingList.ContainsKey(key)){
                return wingList[key];
            }else {
                return null;
            }
        }

        public static UserModel instance
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new UserModel();
                }
                return s_instance;
            }

        }

        private string _id = string.Empty;
        public string id
        {
            get { return _id; }
            set {
                if (_id != value)
                {
                    _id = value;
                    // Listeners run only when the id really changes.
                    idChange.Dispatch();
                    Debug.Log("idchange  changed");
                }

                Debug.Log("idchange same");
            }
        }

        public string Name {
            get { return name; }
        }



        /// <summary>
        /// Returns true when the last check-in, converted by Utils.JavaLongToCSharpLong, is earlier
        /// than now and on a different calendar date. A check-in at 23:00 yesterday with now at
        /// 01:00 today gives true; a check-in earlier today gives false.
        /// </summary>
        public bool canUserGetLoginBonus(long t){
            var usrLastCheckIn = Utils.JavaLongToCSharpLong(t);
            var curTime = System.DateTime.Now;
            var diffDays = curTime.CompareTo(usrLastCheckIn);

            var isSecSameDay = System.DateTime.Equals(curTime.Date, usrLastCheckIn.Date);

            return (diffDays >0 && isSecSameDay == false);
        }



        public UserModel merge(UserNB userProto){
			// Set through the property so idChange can fire.
			if(userProto.id.HasValue){
				id = userProto.id.Value;
			}

            if(userProto.name.HasValue){
                Debug.Log("The User nick name is " + userProto.name.Value);
                name = userProto.name.Value;
            }

            if (userProto.checkInTimes.HasValue) {
                Debug.Log("The user checking times is " + userProto.checkInTimes.Value);
                CheckinTimes = userProto.checkInTimes.Value;
            }

            if(userProto.checkInLastDay.HasValue){
                Debug.Log("User Last Check in " + userProto.checkInLastDay.Value);
                canGetLoginBonus = canUserGetLoginBonus(userProto.checkInLastDay.Value);
            }else {
                // Without a last check-in, the user counts as eligible.
                canGetLoginBonus = true;
            }

            if(userProto.wings.HasValue){
                wings = userProto.wings.Value;
                for(int i =0; i < wings.Length; i++){
                    Debug.Log("Using Wings is " + wings[i].confId);
                    // Wing keys are the config id plus 25 as text, so confId 3 becomes "28". Wings
                    // no longer in the bean stay in wingList.
                    string wingId = (wings[i].confId+25).ToString();
                    if(wingList.ContainsKey(wingId)){
                        wingModel wm = wingList[wingId];
                        wm.isusing = wings[i].isUsing;
                    }else {
                        wingModel wmsub = new wingModel();
                        wmsub.id = wingId;
                        wmsub.isusing = wings[i].isUsing;
                        wingList.Add(wingId, wmsub);
                    }
                }
            }

            if (userProto.materials.HasValue) {
                materials = userProto.materials.Value;

                for (int i = 0; i < materials.Length; i++) {

                    MaterialNB mat = materials [i];

                    // Counts from the server replace local counts instead of adding to them.
                    if (!materilLst.ContainsKey (mat.id)) {
                        materilLst.Add (mat.id, mat.num);
                    }  else {
                        materilLst [mat.id] = mat.num;
                    }

                }
            }

            if(userProto.heroes.HasValue){
                heroes = userProto.heroes.Value;
                for(int i = 0; i < heroes.Length; i++){
                    HeroNB hero = heroes[i];
                    // Heroes are keyed by confId text, and an existing entry only has its in-use
                    // flag refreshed.
                    if(!heroModelLst.ContainsKey(hero.confId.ToString())){
                        heroModel hm = new heroModel();
                        hm.id = hero.confId.ToString();
                        hm.isusing = hero.isUsing;
                        heroModelLst.Add(hero.confId.ToString(), hm);
                    }else {
                        heroModel hm = heroModelLst[hero.confId.ToString()];
                        hm.id = hero.confId.ToString();
                        hm.isusing = hero.isUsing;
                    }
                }
            }

			// Returns itself so the call can be chained.
			return this;
        }
    }
}
