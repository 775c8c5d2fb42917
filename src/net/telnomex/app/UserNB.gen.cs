namespace net.telnomex.app
{
    namespace rpc
    {
        [System.Serializable, System.Runtime.InteropServices.ComVisible(false)]
        public class UserNB : System.ICloneable, Ice.Object
        {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<string> id;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<string> name;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<MaterialNB[]> materials;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<HeroNB[]> heroes;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<WingNB[]> wings;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<BattleNB> battle;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<int> checkInTimes;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<long> checkInLastDay;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public Ice.Optional<AchievementNB[]> achievements;

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public UserNB()
            {
                this.id = default(Ice.Optional<string>);
                this.name = default(Ice.Optional<string>);
                this.materials = default(Ice.Optional<MaterialNB[]>);
                this.heroes = default(Ice.Optional<HeroNB[]>);
                this.wings = default(Ice.Optional<WingNB[]>);
                this.battle = default(Ice.Optional<BattleNB>);
                this.checkInTimes = default(Ice.Optional<int>);
                this.checkInLastDay = default(Ice.Optional<long>);
                this.achievements = default(Ice.Optional<AchievementNB[]>);
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public UserNB(Ice.Optional<string> id, Ice.Optional<string> name, Ice.Optional<MaterialNB[]> materials, Ice.Optional<HeroNB[]> heroes, Ice.Optional<WingNB[]> wings, Ice.Optional<BattleNB> battle, Ice.Optional<int> checkInTimes, Ice.Optional<long> checkInLastDay, Ice.Optional<AchievementNB[]> achievements)
            {
                this.id = id;
                this.name = name;
                this.materials = materials;
                this.heroes = heroes;
                this.wings = wings;
                this.battle = battle;
                this.checkInTimes = checkInTimes;
                this.checkInLastDay = checkInLastDay;
                this.achievements = achievements;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static readonly string[] ids__ = { "::Ice::Object", "::net::telnomex::app::rpc::UserNB" };

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual bool ice_isA(string s)
            {
                return System.Array.BinarySearch<string>(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual bool ice_isA(string s, Ice.Current current__)
            {
                return System.Array.BinarySearch<string>(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void ice_ping()
            {
                // Nothing to do.
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void ice_ping(Ice.Current current__)
            {
                // Nothing to do.
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual string[] ice_ids()
            {
                return ids__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual string[] ice_ids(Ice.Current current__)
            {
                return ids__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual string ice_id()
            {
                return ids__[1];
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual string ice_id(Ice.Current current__)
            {
                return ids__[1];
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static string ice_staticId()
            {
                return ids__[1];
            }

            #region Slice operations
    
            private static string[] all__ = { "ice_id", "ice_ids", "ice_isA", "ice_ping" };

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual Ice.DispatchStatus ice_dispatch(Ice.Request request, Ice.DispatchInterceptorAsyncCallback cb)
            {
                IceInternal.Incoming inS = (IceInternal.Incoming)request;
                if(cb != null)
                {
                    inS.push(cb);
                }
                Ice.DispatchStatus result;
                try
                {
                    inS.startOver();
                    result = dispatch__(inS, inS.getCurrent());
                }
                finally
                {
                    if(cb != null)
                    {
                        inS.pop();
                    }
                }
                return result;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual Ice.DispatchStatus ice_dispatch(Ice.Request request)
            {
                return ice_dispatch(request, null);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
            {
                int pos = System.Array.BinarySearch<string>(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
                if(pos < 0)
                {
                    throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
                }

                switch(pos)
                {
                    case 0:
                    {
                        return Ice.ObjectImpl.ice_id___(this, inS__, current__);
                    }
                    case 1:
                    {
                        return Ice.ObjectImpl.ice_ids___(this, inS__, current__);
                    }
                    case 2:
                    {
                        return Ice.ObjectImpl.ice_isA___(this, inS__, current__);
                    }
                    case 3:
                    {
                        return Ice.ObjectImpl.ice_ping___(this, inS__, current__);
                    }
                }

                throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void ice_preMarshal()
            {
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void ice_postUnmarshal()
            {
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void write__(IceInternal.BasicStream os__)
            {
                os__.startWriteObject(null);
                writeImpl__(os__);
                os__.endWriteObject();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void read__(IceInternal.BasicStream is__)
            {
                is__.startReadObject();
                readImpl__(is__);
                is__.endReadObject(false);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void write__(Ice.OutputStream outS__)
            {
                outS__.startObject(null);
                writeImpl__(outS__);
                outS__.endObject();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public virtual void read__(Ice.InputStream inS__)
            {
                inS__.startObject();
                readImpl__(inS__);
                inS__.endObject(false);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected virtual void writeImpl__(IceInternal.BasicStream os__)
            {
                os__.startWriteSlice(ice_staticId(), -1, true);
                os__.writeString(0, this.id);
                os__.writeString(1, this.name);
                if(this.materials.HasValue && os__.writeOpt(2, Ice.OptionalFormat.FSize))
                {
                    int pos__ = os__.startSize();
                    MaterialSeqHelper.write(os__, this.materials.Value);
                    os__.endSize(pos__);
                }
                if(this.heroes.HasValue && os__.writeOpt(3, Ice.OptionalFormat.VSize))
                {
                    os__.writeSize(heroes.Value != null ? heroes.Value.Length * 5 + (heroes.Value.Length > 254 ? 5 : 1) : 1);
                    HeroSeqHelper.write(os__, this.heroes.Value);
                }
                if(this.wings.HasValue && os__.writeOpt(4, Ice.OptionalFormat.VSize))
                {
                    os__.writeSize(wings.Value != null ? wings.Value.Length * 5 + (wings.Value.Length > 254 ? 5 : 1) : 1);
                    WingSeqHelper.write(os__, this.wings.Value);
                }
                if(this.battle.HasValue && os__.writeOpt(5, Ice.OptionalFormat.FSize))
                {
                    int pos__ = os__.startSize();
                    BattleNB.write__(os__, this.battle.Value);
                    os__.endSize(pos__);
                }
                os__.writeInt(6, this.checkInTimes);
                os__.writeLong(7, this.checkInLastDay);
                if(this.achievements.HasValue && os__.writeOpt(8, Ice.OptionalFormat.VSize))
                {
                    os__.writeSize(achievements.Value != null ? achievements.Value.Length * 9 + (achievements.Value.Length > 254 ? 5 : 1) : 1);
                    AchievementSeqHelper.write(os__, this.achievements.Value);
                }
                os__.endWriteSlice();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected virtual void readImpl__(IceInternal.BasicStream is__)
            {
                is__.startReadSlice();
                this.id = is__.readString(0);
                this.name = is__.readString(1);
                if(is__.readOpt(2, Ice.OptionalFormat.FSize))
                {
                    is__.skip(4);
                    MaterialNB[] tmp63 = MaterialSeqHelper.read(is__);
                    this.materials = tmp63;
                }
                else
                {
                    this.materials = default(Ice.Optional<MaterialNB[]>);
                }
                if(is__.readOpt(3, Ice.OptionalFormat.VSize))
                {
                    is__.skipSize();
                    HeroNB[] tmp64 = HeroSeqHelper.read(is__);
                    this.heroes = tmp64;
                }
                else
                {
                    this.heroes = default(Ice.Optional<HeroNB[]>);
                }
                if(is__.readOpt(4, Ice.OptionalFormat.VSize))
                {
                    is__.skipSize();
                    WingNB[] tmp65 = WingSeqHelper.read(is__);
                    this.wings = tmp65;
                }
                else
                {
                    this.wings = default(Ice.Optional<WingNB[]>);
                }
                if(is__.readOpt(5, Ice.OptionalFormat.FSize))
                {
                    is__.skip(4);
                    BattleNB tmp66;
                    tmp66 = null;
                    tmp66 = BattleNB.read__(is__, tmp66);
                    this.battle = tmp66;
                }
                else
                {
                    this.battle = default(Ice.Optional<BattleNB>);
                }
                this.checkInTimes = is__.readInt(6);
                this.checkInLastDay = is__.readLong(7);
                if(is__.readOpt(8, Ice.OptionalFormat.VSize))
                {
                    is__.skipSize();
                    AchievementNB[] tmp67 = AchievementSeqHelper.read(is__);
                    this.achievements = tmp67;
                }
                else
                {
                    this.achievements = default(Ice.Optional<AchievementNB[]>);
                }
                is__.endReadSlice();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected virtual void writeImpl__(Ice.OutputStream os__)
            {
                throw new Ice.MarshalException("class was not generated with stream support");
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected virtual void readImpl__(Ice.InputStream is__)
            {
                throw new Ice.MarshalException("class was not generated with stream support");
            }
            #endregion

            #region Object members

            /**
             * Creates a shallow copy of a class.
             **/
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public object Clone()
            {
                return MemberwiseClone();
            }

            #endregion
        }
    }
}
