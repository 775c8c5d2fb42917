namespace net.telnomex.app
{
    namespace rpc
    {
        [System.Serializable]
        public class MailNB : System.ICloneable
        {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public string id;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public string content;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public MaterialNB[] attachs;

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public MailNB()
            {
                this.id = "";
                this.content = "";
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public MailNB(string id, string content, MaterialNB[] attachs)
            {
                this.id = id;
                this.content = content;
                this.attachs = attachs;
            }

            /**
             * Creates a shallow copy of a class.
             **/
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public object Clone()
            {
                return MemberwiseClone();
            }

            #region Object members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override int GetHashCode()
            {
                int h__ = 5381;
                IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::MailNB");
                IceInternal.HashUtil.hashAdd(ref h__, id);
                IceInternal.HashUtil.hashAdd(ref h__, content);
                IceInternal.HashUtil.hashAdd(ref h__, attachs);
                return h__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override bool Equals(object other__)
            {
                if(object.ReferenceEquals(this, other__))
                {
                    return true;
                }
                if(other__ == null)
                {
                    return false;
                }
                if(!this.GetType().Equals(other__.GetType()))
                {
                    return false;
                }
                MailNB o__ = (MailNB)other__;
                if(this.id == null)
                {
                    if(o__.id != null)
                    {
                        return false;
                    }
                }
                else
                {
                    if(!this.id.Equals(o__.id))
                    {
                        return false;
                    }
                }
                if(this.content == null)
                {
                    if(o__.content != null)
                    {
                        return false;
                    }
                }
                else
                {
                    if(!this.content.Equals(o__.content))
                    {
                        return false;
                    }
                }
                if(this.attachs == null)
                {
                    if(o__.attachs != null)
                    {
                        return false;
                    }
                }
                else
                {
                    if(!IceUtilInternal.Arrays.Equals(this.attachs, o__.attachs))
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion

            #region Comparison members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator==(MailNB lhs__, MailNB rhs__)
            {
                return Equals(lhs__, rhs__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator!=(MailNB lhs__, MailNB rhs__)
            {
                return !Equals(lhs__, rhs__);
            }

            #endregion

            #region Marshaling support

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public void write__(IceInternal.BasicStream os__)
            {
                os__.writeString(id);
                os__.writeString(content);
                MaterialSeqHelper.write(os__, attachs);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public void read__(IceInternal.BasicStream is__)
            {
                id = is__.readString();
                content = is__.readString();
                attachs = MaterialSeqHelper.read(is__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static void write__(IceInternal.BasicStream os__, MailNB v__)
            {
                if(v__ == null)
                {
                    nullMarshalValue__.write__(os__);
                }
                else
                {
                    v__.write__(os__);
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static MailNB read__(IceInternal.BasicStream is__, MailNB v__)
            {
                if(v__ == null)
                {
                    v__ = new MailNB();
                }
                v__.read__(is__);
                return v__;
            }

            private static readonly MailNB nullMarshalValue__ = new MailNB();
            #endregion
        }

        [System.Serializable]
        public class UserChangeNB : System.ICloneable
        {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public MaterialNB[] materials;

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public UserChangeNB()
            {
            }
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public UserChangeNB(MaterialNB[] materials)
            {
                this.materials = materials;
            }

            #region Object members

            /**
             * Creates a shallow copy of a class.
             **/
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public object Clone()
            {
                return MemberwiseClone();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override int GetHashCode()
            {
                int h__ = 5381;
                IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::UserChangeNB");
                IceInternal.HashUtil.hashAdd(ref h__, materials);
                return h__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override bool Equals(object other__)
            {
                if(object.ReferenceEquals(this, other__))
                {
                    return true;
                }
                if(other__ == null)
                {
                    return false;
                }
                if(!this.GetType().Equals(other__.GetType()))
                {
                    return false;
                }
                UserChangeNB o__ = (UserChangeNB)other__;
                if(this.materials == null)
                {
                    if(o__.materials != null)
                    {
                        return false;
                    }
                }
                else
                {
                    if(!IceUtilInternal.Arrays.Equals(this.materials, o__.materials))
                    {
                        return false;
                    }
                }
                return true;
            }
            #endregion

            #region Comparison members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator==(UserChangeNB lhs__, UserChangeNB rhs__)
            {
                return Equals(lhs__, rhs__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator!=(UserChangeNB lhs__, UserChangeNB rhs__)
            {
                return !Equals(lhs__, rhs__);
            }

            #endregion

            #region Marshaling support

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public void write__(IceInternal.BasicStream os__)
            {
                MaterialSeqHelper.write(os__, materials);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public void read__(IceInternal.BasicStream is__)
            {
                materials = MaterialSeqHelper.read(is__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static void write__(IceInternal.BasicStream os__, UserChangeNB v__)
            {
                if(v__ == null)
                {
                    nullMarshalValue__.write__(os__);
                }
                else
                {
                    v__.write__(os__);
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static UserChangeNB read__(IceInternal.BasicStream is__, UserChangeNB v__)
            {
                if(v__ == null)
                {
                    v__ = new UserChangeNB();
                }
                v__.read__(is__);
                return v__;
            }

            private static readonly UserChangeNB nullMarshalValue__ = new UserChangeNB();
            #endregion
        }

        [System.Serializable, System.Runtime.InteropServices.ComVisible(false)]
        public class NameExistException : Ice.UserException
        {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public NameExistException()
            {
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public NameExistException(System.Exception ex__):
                base(ex__)
            {
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public NameExistException(System.Runtime.Serialization.SerializationInfo info__, System.Runtime.Serialization.StreamingContext context__):
                base(info__, context__)
            {
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override string ice_name()
            {
                return "net::telnomex::app::rpc::NameExistException";
            }

            #region Object members
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override int GetHashCode()
            {
                int h__ = 5381;
                IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::NameExistException");
                return h__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override bool Equals(object other__)
            {
                if(other__ == null)
                {
                    return false;
                }
                if(object.ReferenceEquals(this, other__))
                {
                    return true;
                }
                return other__ as net.telnomex.app.rpc.NameExistException != null;
            }
            #endregion

            #region Comparison members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator==(NameExistException lhs__, NameExistException rhs__)
            {
                return Equals(lhs__, rhs__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator!=(NameExistException lhs__, NameExistException rhs__)
            {
                return !Equals(lhs__, rhs__);
            }

            #endregion

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected override void writeImpl__(IceInternal.BasicStream os__)
            {
                os__.startWriteSlice("::net::telnomex::app::rpc::NameExistException", -1, true);
                os__.endWriteSlice();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected override void readImpl__(IceInternal.BasicStream is__)
            {
                is__.startReadSlice();
                is__.endReadSlice();
            }
        }

        [System.Serializable, System.Runtime.InteropServices.ComVisible(false)]
        public class AppExceptionNB : Ice.UserException
        {
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public int id;
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public string[] argus;

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public AppExceptionNB():
                base()
            {
                initDM__();
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public AppExceptionNB(System.Exception ex__):
                base(ex__)
            {
                initDM__();
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public AppExceptionNB(System.Runtime.Serialization.SerializationInfo info__, System.Runtime.Serialization.StreamingContext context__):
                base(info__, context__)
            {
                this.id = info__.GetInt32("id");
                this.argus = (string[])info__.GetValue("argus", typeof(string[]));
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public AppExceptionNB(int id, string[] argus): base()
            {
                initDM__(id, argus);
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public AppExceptionNB(int id, string[] argus, System.Exception ex__):
                base(ex__)
            {
                initDM__(id, argus);
            }

            private void initDM__()
            {
            }
            
            private void initDM__(int id, string[] argus)
            {
                this.id = id;
                this.argus = argus;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override string ice_name()
            {
                return "net::telnomex::app::rpc::AppExceptionNB";
            }

            #region Object members
            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override int GetHashCode()
            {
                int h__ = 5381;
                IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::AppExceptionNB");
                IceInternal.HashUtil.hashAdd(ref h__, id);
                IceInternal.HashUtil.hashAdd(ref h__, argus);
                return h__;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override bool Equals(object other__)
            {
                if(other__ == null)
                {
                    return false;
                }
                if(object.ReferenceEquals(this, other__))
                {
                    return true;
                }
                AppExceptionNB o__ = other__ as AppExceptionNB;
                if(o__ == null)
                {
                    return false;
                }
                else
                {
                    if(!this.id.Equals(o__.id))
                    {
                        return false;
                    }
                    if(this.argus == null)
                    {
                        if(o__.argus != null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if(!IceUtilInternal.Arrays.Equals(this.argus, o__.argus))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion

            #region Object members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info__, System.Runtime.Serialization.StreamingContext context__)
            {
                info__.AddValue("id", this.id);
                info__.AddValue("argus", this.argus, typeof(string[]));
                base.GetObjectData(info__, context__);
            }
            #endregion

            #region Comparison members

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator==(AppExceptionNB lhs__, AppExceptionNB rhs__)
            {
                return Equals(lhs__, rhs__);
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            public static bool operator!=(AppExceptionNB lhs__, AppExceptionNB rhs__)
            {
                return !Equals(lhs__, rhs__);
            }

            #endregion

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected override void writeImpl__(IceInternal.BasicStream os__)
            {
                os__.startWriteSlice("::net::telnomex::app::rpc::AppExceptionNB", -1, true);
                os__.writeInt(id);
                Ice.StringSeqHelper.write(os__, argus);
                os__.endWriteSlice();
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
            protected override void readImpl__(IceInternal.BasicStream is__)
            {
                is__.startReadSlice();
                id = is__.readInt();
                argus = Ice.StringSeqHelper.read(is__);
                is__.endReadSlice();
            }
        }
    }
}
