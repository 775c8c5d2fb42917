namespace Ice
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [ComVisible(false), GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class PropertiesAdminPrxHelper : ObjectPrxHelperBase, ObjectPrx, PropertiesAdminPrx
    {
        private const string __getPropertiesForPrefix_name = "getPropertiesForPrefix";
        private const string __getProperty_name = "getProperty";
        private const string __setProperties_name = "setProperties";
        public static readonly string[] ids__ = new string[] { "::Ice::Object", "::Ice::PropertiesAdmin" };

        public PropertiesAdminPrxHelper()
        {
        }

        public AsyncResult<Callback_PropertiesAdmin_getProperty> begin_getProperty(string key)
        {
            return begin_getProperty(key, null, false, false, null, null);
        }

        public AsyncResult<Callback_PropertiesAdmin_getProperty> begin_getProperty(string key, Dictionary<string, string> ctx__)
        {
            return begin_getProperty(key, ctx__, true, false, null, null);
        }

        public AsyncResult begin_getProperty(string key, AsyncCallback cb__, object cookie__)
        {
            return begin_getProperty(key, null, false, false, cb__, cookie__);
        }

        public AsyncResult begin_getProperty(string key, Dictionary<string, string> ctx__, AsyncCallback cb__, object cookie__)
        {
            return begin_getProperty(key, ctx__, true, false, cb__, cookie__);
        }

        private AsyncResult<Callback_PropertiesAdmin_getProperty> begin_getProperty(string key, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__("getProperty");
            IceInternal.TwowayOutgoingAsync<Callback_PropertiesAdmin_getProperty> result = getTwowayOutgoingAsync<Callback_PropertiesAdmin_getProperty>("getProperty", new IceInternal.ProxyTwowayCallback<Callback_PropertiesAdmin_getProperty>(getProperty_completed__), cookie__);
            if (cb__ != null)
            {
                result.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result.prepare("getProperty", OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result.startWriteParams(FormatType.DefaultFormat);
                os__.writeString(key);
                result.endWriteParams();
                result.invoke();
            }
            catch (Exception ex)
            {
                result.abort(ex);
            }
            return result;
        }

        public AsyncResult<Callback_PropertiesAdmin_getPropertiesForPrefix> begin_getPropertiesForPrefix(string prefix)
        {
            return begin_getPropertiesForPrefix(prefix, null, false, false, null, null);
        }

        public AsyncResult<Callback_PropertiesAdmin_getPropertiesForPrefix> begin_getPropertiesForPrefix(string prefix, Dictionary<string, string> ctx__)
        {
            return begin_getPropertiesForPrefix(prefix, ctx__, true, false, null, null);
        }

        public AsyncResult begin_getPropertiesForPrefix(string prefix, AsyncCallback cb__, object cookie__)
        {
            return begin_getPropertiesForPrefix(prefix, null, false, false, cb__, cookie__);
        }

        public AsyncResult begin_getPropertiesForPrefix(string prefix, Dictionary<string, string> ctx__, AsyncCallback cb__, object cookie__)
        {
            return begin_getPropertiesForPrefix(prefix, ctx__, true, false, cb__, cookie__);
        }

        private AsyncResult<Callback_PropertiesAdmin_getPropertiesForPrefix> begin_getPropertiesForPrefix(string prefix, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__("getPropertiesForPrefix");
            IceInternal.TwowayOutgoingAsync<Callback_PropertiesAdmin_getPropertiesForPrefix> result = getTwowayOutgoingAsync<Callback_PropertiesAdmin_getPropertiesForPrefix>("getPropertiesForPrefix", new IceInternal.ProxyTwowayCallback<Callback_PropertiesAdmin_getPropertiesForPrefix>(getPropertiesForPrefix_completed__), cookie__);
            if (cb__ != null)
            {
                result.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result.prepare("getPropertiesForPrefix", OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result.startWriteParams(FormatType.DefaultFormat);
                os__.writeString(prefix);
                result.endWriteParams();
                result.invoke();
            }
            catch (Exception ex)
            {
                result.abort(ex);
            }
            return result;
        }

        public AsyncResult<Callback_PropertiesAdmin_setProperties> begin_setProperties(Dictionary<string, string> newProperties)
        {
            return begin_setProperties(newProperties, null, false, false, null, null);
        }

        public AsyncResult<Callback_PropertiesAdmin_setProperties> begin_setProperties(Dictionary<string, string> newProperties, Dictionary<string, string> ctx__)
        {
            return begin_setProperties(newProperties, ctx__, true, false, null, null);
        }

        public AsyncResult begin_setProperties(Dictionary<string, string> newProperties, AsyncCallback cb__, object cookie__)
        {
            return begin_setProperties(newProperties, null, false, false, cb__, cookie__);
        }

        public AsyncResult begin_setProperties(Dictionary<string, string> newProperties, Dictionary<string, string> ctx__, AsyncCallback cb__, object cookie__)
        {
            return begin_setProperties(newProperties, ctx__, true, false, cb__, cookie__);
        }

        private AsyncResult<Callback_PropertiesAdmin_setProperties> begin_setProperties(Dictionary<string, string> newProperties, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_PropertiesAdmin_setProperties> result = getOnewayOutgoingAsync<Callback_PropertiesAdmin_setProperties>("setProperties", new IceInternal.ProxyOnewayCallback<Callback_PropertiesAdmin_setProperties>(setProperties_completed__), cookie__);
            if (cb__ != null)
            {
                result.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result.prepare("setProperties", OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result.startWriteParams(FormatType.DefaultFormat);
                PropertyDictHelper.write(os__, newProperties);
                result.endWriteParams();
                result.invoke();
            }
            catch (Exception ex)
            {
                result.abort(ex);
            }
            return result;
        }

        public static PropertiesAdminPrx checkedCast(ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            PropertiesAdminPrx result = b as PropertiesAdminPrx;
            if (result == null && b.ice_isA(ice_staticId()))
            {
                PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
                h.copyFrom__(b);
                result = h;
            }
            return result;
        }

        public static PropertiesAdminPrx checkedCast(ObjectPrx b, Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            PropertiesAdminPrx result = b as PropertiesAdminPrx;
            if (result == null && b.ice_isA(ice_staticId(), ctx))
            {
                PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
                h.copyFrom__(b);
                result = h;
            }
            return result;
        }

        public static PropertiesAdminPrx checkedCast(ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            ObjectPrx bb = b.ice_facet(f);
            try
            {
                if (bb.ice_isA(ice_staticId()))
                {
                    PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch (FacetNotExistException)
            {
            }
            return null;
        }

        public static PropertiesAdminPrx checkedCast(ObjectPrx b, string f, Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            ObjectPrx bb = b.ice_facet(f);
            try
            {
                if (bb.ice_isA(ice_staticId(), ctx))
                {
                    PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch (FacetNotExistException)
            {
            }
            return null;
        }

        public string end_getProperty(AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, "getProperty");
            string ret__;
            try
            {
                if (!outAsync__.wait())
                {
                    try
                    {
                        outAsync__.throwUserException();
                    }
                    catch (UserException ex)
                    {
                        throw new UnknownUserException(ex.ice_name(), ex);
                    }
                }
                IceInternal.BasicStream is__ = outAsync__.startReadParams();
                ret__ = is__.readString();
                outAsync__.endReadParams();
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
            return ret__;
        }

        public Dictionary<string, string> end_getPropertiesForPrefix(AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, "getPropertiesForPrefix");
            Dictionary<string, string> ret__;
            try
            {
                if (!outAsync__.wait())
                {
                    try
                    {
                        outAsync__.throwUserException();
                    }
                    catch (UserException ex)
                    {
                        throw new UnknownUserException(ex.ice_name(), ex);
                    }
                }
                IceInternal.BasicStream is__ = outAsync__.startReadParams();
                ret__ = PropertyDictHelper.read(is__);
                outAsync__.endReadParams();
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
            return ret__;
        }

        public void end_setProperties(AsyncResult r__)
        {
            end__(r__, "setProperties");
        }

        public string getProperty(string key)
        {
            return getProperty(key, null, false);
        }

        public string getProperty(string key, Dictionary<string, string> ctx__)
        {
            return getProperty(key, ctx__, true);
        }

        private string getProperty(string key, Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__("getProperty");
            return end_getProperty(begin_getProperty(key, context__, explicitCtx__, true, null, null));
        }

        public Dictionary<string, string> getPropertiesForPrefix(string prefix)
        {
            return getPropertiesForPrefix(prefix, null, false);
        }

        public Dictionary<string, string> getPropertiesForPrefix(string prefix, Dictionary<string, string> ctx__)
        {
            return getPropertiesForPrefix(prefix, ctx__, true);
        }

        private Dictionary<string, string> getPropertiesForPrefix(string prefix, Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__("getPropertiesForPrefix");
            return end_getPropertiesForPrefix(begin_getPropertiesForPrefix(prefix, context__, explicitCtx__, true, null, null));
        }

        public void setProperties(Dictionary<string, string> newProperties)
        {
            setProperties(newProperties, null, false);
        }

        public void setProperties(Dictionary<string, string> newProperties, Dictionary<string, string> ctx__)
        {
            setProperties(newProperties, ctx__, true);
        }

        private void setProperties(Dictionary<string, string> newProperties, Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_setProperties(begin_setProperties(newProperties, context__, explicitCtx__, true, null, null));
        }

        private void getProperty_completed__(AsyncResult r__, Callback_PropertiesAdmin_getProperty cb__, ExceptionCallback excb__)
        {
            string ret__;
            try
            {
                ret__ = end_getProperty(r__);
            }
            catch (Exception ex)
            {
                if (excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if (cb__ != null)
            {
                cb__(ret__);
            }
        }

        private void getPropertiesForPrefix_completed__(AsyncResult r__, Callback_PropertiesAdmin_getPropertiesForPrefix cb__, ExceptionCallback excb__)
        {
            Dictionary<string, string> ret__;
            try
            {
                ret__ = end_getPropertiesForPrefix(r__);
            }
            catch (Exception ex)
            {
                if (excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if (cb__ != null)
            {
                cb__(ret__);
            }
        }

        private void setProperties_completed__(Callback_PropertiesAdmin_setProperties cb__)
        {
            if (cb__ != null)
            {
                cb__();
            }
        }

        public static string ice_staticId()
        {
            return ids__[1];
        }

        public static PropertiesAdminPrx read__(IceInternal.BasicStream is__)
        {
            ObjectPrx proxy = is__.readProxy();
            if (proxy != null)
            {
                PropertiesAdminPrxHelper result = new PropertiesAdminPrxHelper();
                result.copyFrom__(proxy);
                return result;
            }
            return null;
        }

        public static PropertiesAdminPrx uncheckedCast(ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            PropertiesAdminPrx result = b as PropertiesAdminPrx;
            if (result == null)
            {
                PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
                h.copyFrom__(b);
                result = h;
            }
            return result;
        }

        public static PropertiesAdminPrx uncheckedCast(ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            ObjectPrx bb = b.ice_facet(f);
            PropertiesAdminPrxHelper h = new PropertiesAdminPrxHelper();
            h.copyFrom__(bb);
            return h;
        }

        public static void write__(IceInternal.BasicStream os__, PropertiesAdminPrx v__)
        {
            os__.writeProxy(v__);
        }
    }

    [ComVisible(false), GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public abstract class PropertiesAdminDisp_ : ObjectImpl, ICloneable, Object, PropertiesAdmin, PropertiesAdminOperations_, PropertiesAdminOperationsNC_
    {
        public static readonly string[] ids__ = new string[] { "::Ice::Object", "::Ice::PropertiesAdmin" };
        private static string[] all__ = new string[] { "getPropertiesForPrefix", "getProperty", "ice_id", "ice_ids", "ice_isA", "ice_ping", "setProperties" };

        protected PropertiesAdminDisp_()
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1011")]
        public static DispatchStatus getProperty___(PropertiesAdmin obj__, IceInternal.Incoming inS__, Current current__)
        {
            checkMode__(OperationMode.Normal, current__.mode);
            IceInternal.BasicStream is__ = inS__.startReadParams();
            string key = is__.readString();
            inS__.endReadParams();
            string ret__ = (obj__ as PropertiesAdminOperations_).getProperty(key, current__);
            IceInternal.BasicStream os__ = inS__.startWriteParams__(FormatType.DefaultFormat);
            os__.writeString(ret__);
            inS__.endWriteParams__(true);
            return DispatchStatus.DispatchOK;
        }

        [SuppressMessage("Microsoft.Design", "CA1011")]
        public static DispatchStatus getPropertiesForPrefix___(PropertiesAdmin obj__, IceInternal.Incoming inS__, Current current__)
        {
            checkMode__(OperationMode.Normal, current__.mode);
            IceInternal.BasicStream is__ = inS__.startReadParams();
            string prefix = is__.readString();
            inS__.endReadParams();
            Dictionary<string, string> ret__ = (obj__ as PropertiesAdminOperations_).getPropertiesForPrefix(prefix, current__);
            IceInternal.BasicStream os__ = inS__.startWriteParams__(FormatType.DefaultFormat);
            PropertyDictHelper.write(os__, ret__);
            inS__.endWriteParams__(true);
            return DispatchStatus.DispatchOK;
        }

        [SuppressMessage("Microsoft.Design", "CA1011")]
        public static DispatchStatus setProperties___(PropertiesAdmin obj__, IceInternal.Incoming inS__, Current current__)
        {
            checkMode__(OperationMode.Normal, current__.mode);
            IceInternal.BasicStream @is__ = inS__.startReadParams();
            Dictionary<string, string> newProperties = PropertyDictHelper.read(@is__);
            inS__.endReadParams();
            AMD_PropertiesAdmin_setProperties cb__ = new _AMD_PropertiesAdmin_setProperties(inS__);
            try
            {
                (obj__ as PropertiesAdminOperations_).setProperties_async(cb__, newProperties, current__);
            }
            catch (System.Exception ex)
            {
                cb__.ice_exception(ex);
            }
            return DispatchStatus.DispatchAsync;
        }

        public override DispatchStatus dispatch__(IceInternal.Incoming inS__, Current current__)
        {
            int pos = Array.BinarySearch<string>(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
            if (pos < 0)
            {
                throw new OperationNotExistException(current__.id, current__.facet, current__.operation);
            }
            else
            {
                int num = pos;
                switch (num)
                {
                    case 0:
                        return getPropertiesForPrefix___((PropertiesAdmin) this, inS__, current__);

                    case 1:
                        return getProperty___((PropertiesAdmin) this, inS__, current__);

                    case 2:
                        return ice_id___((PropertiesAdmin) this, inS__, current__);

                    case 3:
                        return ice_ids___((PropertiesAdmin) this, inS__, current__);

                    case 4:
                        return ice_isA___((PropertiesAdmin) this, inS__, current__);

                    case 5:
                        return ice_ping___((PropertiesAdmin) this, inS__, current__);

                    case 6:
                        return setProperties___((PropertiesAdmin) this, inS__, current__);
                }
                throw new OperationNotExistException(current__.id, current__.facet, current__.operation);
            }
        }

        public override string ice_id()
        {
            return ids__[1];
        }

        public override string ice_id(Current current__)
        {
            return ids__[1];
        }

        public override bool ice_isA(string s)
        {
            return Array.BinarySearch<string>(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
        }

        public override bool ice_isA(string s, Current current__)
        {
            return Array.BinarySearch<string>(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
        }

        public override string[] ice_ids()
        {
            return ids__;
        }

        public override string[] ice_ids(Current current__)
        {
            return ids__;
        }

        public static string ice_staticId()
        {
            return ids__[1];
        }

        public string getProperty(string key)
        {
            return getProperty(key, ObjectImpl.defaultCurrent);
        }

        public Dictionary<string, string> getPropertiesForPrefix(string prefix)
        {
            return getPropertiesForPrefix(prefix, ObjectImpl.defaultCurrent);
        }

        protected override void readImpl__(IceInternal.BasicStream is__)
        {
            is__.startReadSlice();
            is__.endReadSlice();
        }

        public void setProperties_async(AMD_PropertiesAdmin_setProperties cb__, Dictionary<string, string> newProperties)
        {
            setProperties_async(cb__, newProperties, ObjectImpl.defaultCurrent);
        }

        public abstract string getProperty(string key, Current current__);
        public abstract Dictionary<string, string> getPropertiesForPrefix(string prefix, Current current__);
        protected override void writeImpl__(IceInternal.BasicStream os__)
        {
            os__.startWriteSlice(ice_staticId(), -1, true);
            os__.endWriteSlice();
        }

        public abstract void setProperties_async(AMD_PropertiesAdmin_setProperties cb__, Dictionary<string, string> newProperties, Current current__);
    }

    [GeneratedCodeAttribute("slice2cs", "3.6.3")]
    internal class _AMD_PropertiesAdmin_setProperties : IceInternal.IncomingAsync, AMDCallback, AMD_PropertiesAdmin_setProperties
    {
        public _AMD_PropertiesAdmin_setProperties(IceInternal.Incoming inc) : base(inc)
        {
        }

        public void ice_response()
        {
            if (validateResponse__(true))
            {
                writeEmptyParams__();
                response__();
            }
        }
    }
}

namespace Ice
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class LogMessage : ICloneable
    {
        private static readonly LogMessage nullMarshalValue__ = new LogMessage();
        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public LogMessageType type;
        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public long timestamp;
        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public string traceCategory;
        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public string message;

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public override bool Equals(object other__)
        {
            if (object.ReferenceEquals(this, other__))
            {
                return true;
            }
            if (other__ == null)
                return false;
            if (GetType() != other__.GetType())
                return false;
            LogMessage o__ = (LogMessage) other__;
            if (!this.type.Equals(o__.type))
            {
                return false;
            }
            if (!this.timestamp.Equals(o__.timestamp))
            {
                return false;
            }
            if (this.traceCategory == null)
            {
                if (o__.traceCategory != null)
                {
                    return false;
                }
            }
            else
            {
                if (!this.traceCategory.Equals(o__.traceCategory))
                {
                    return false;
                }
            }
            if (this.message == null)
            {
                if (o__.message != null)
                {
                    return false;
                }
            }
            else
            {
                if (!this.message.Equals(o__.message))
                {
                    return false;
                }
            }
            return true;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public override int GetHashCode()
        {
            int h__ = 5381;
            IceInternal.HashUtil.hashAdd(ref h__, "::Ice::LogMessage");
            IceInternal.HashUtil.hashAdd(ref h__, this.type);
            IceInternal.HashUtil.hashAdd(ref h__, this.timestamp);
            IceInternal.HashUtil.hashAdd(ref h__, this.traceCategory);
            IceInternal.HashUtil.hashAdd(ref h__, this.message);
            return h__;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public LogMessage()
        {
            this.traceCategory = "";
            this.message = "";
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public LogMessage(LogMessageType type, long timestamp, string traceCategory, string message)
        {
            this.type = type;
            this.timestamp = timestamp;
            this.traceCategory = traceCategory;
            this.message = message;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public object Clone()
        {
            return base.MemberwiseClone();
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static bool operator ==(LogMessage lhs__, LogMessage rhs__)
        {
            return object.Equals(lhs__, rhs__);
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static bool operator !=(LogMessage lhs__, LogMessage rhs__)
        {
            return !object.Equals(lhs__, rhs__);
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static LogMessage read__(IceInternal.BasicStream is__, LogMessage v__)
        {
            if (v__ == null)
            {
                v__ = new LogMessage();
            }
            v__.read__(is__);
            return v__;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public void read__(IceInternal.BasicStream is__)
        {
            this.type = (LogMessageType) is__.readEnum(3);
            this.timestamp = is__.readLong();
            this.traceCategory = is__.readString();
            this.message = is__.readString();
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static void write__(IceInternal.BasicStream os__, LogMessage v__)
        {
            if (v__ == null)
            {
                nullMarshalValue__.write__(os__);
            }
            else
            {
                v__.write__(os__);
            }
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public void write__(IceInternal.BasicStream os__)
        {
            os__.writeEnum((int) this.type, 3);
            os__.writeLong(this.timestamp);
            os__.writeString(this.traceCategory);
            os__.writeString(this.message);
        }
    }


    [GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class LogMessageTypeSeqHelper
    {
        public static LogMessageType[] read(IceInternal.BasicStream is__)
        {
            LogMessageType[] v__;
            int sz__ = is__.readAndCheckSeqSize(1);
            v__ = new LogMessageType[sz__];
            for (int i__ = 0; i__ < sz__; i__++)
            {
                v__[i__] = (LogMessageType) is__.readEnum(3);
            }
            return v__;
        }

        public static void write(IceInternal.BasicStream os__, LogMessageType[] v__)
        {
            if (v__ == null)
            {
                os__.writeSize(0);
            }
            else
            {
                os__.writeSize(v__.Length);
                for (int i__ = 0; i__ < v__.Length; i__++)
                {
                    os__.writeEnum((int) v__[i__], 3);
                }
            }
        }
    }

    [GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class LogMessageSeqHelper
    {
        public static LogMessage[] read(IceInternal.BasicStream is__)
        {
            LogMessage[] v__;
            int sz__ = is__.readAndCheckSeqSize(11);
            v__ = new LogMessage[sz__];
            for (int i__ = 0; i__ < sz__; i__++)
            {
                v__[i__] = new LogMessage();
                v__[i__].read__(is__);
            }
            return v__;
        }

        public static void write(IceInternal.BasicStream os__, LogMessage[] v__)
        {
            if (v__ == null)
            {
                os__.writeSize(0);
            }
            else
            {
                os__.writeSize(v__.Length);
                for (int i__ = 0; i__ < v__.Length; i__++)
                {
                    if (v__[i__] != null)
                    {
                        v__[i__].write__(os__);
                    }
                    else
                    {
                        new LogMessage().write__(os__);
                    }
                }
            }
        }
    }

    [Serializable, ComVisible(false)]
    public class RemoteLoggerAlreadyAttachedException : UserException
    {
        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public RemoteLoggerAlreadyAttachedException()
        {
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public RemoteLoggerAlreadyAttachedException(System.Exception ex__) : base(ex__)
        {
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public RemoteLoggerAlreadyAttachedException(SerializationInfo info__, StreamingContext context__) : base(info__, context__)
        {
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public override bool Equals(object other__)
        {
            if (other__ == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, other__))
            {
                return true;
            }
            RemoteLoggerAlreadyAttachedException o__ = other__ as RemoteLoggerAlreadyAttachedException;
            if (o__ == null)
            {
                return false;
            }
            return true;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public override int GetHashCode()
        {
            int h__ = 5381;
            IceInternal.HashUtil.hashAdd(ref h__, "::Ice::RemoteLoggerAlreadyAttachedException");
            return h__;
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public override string ice_name()
        {
            return "Ice::RemoteLoggerAlreadyAttachedException";
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static bool operator ==(RemoteLoggerAlreadyAttachedException lhs__, RemoteLoggerAlreadyAttachedException rhs__)
        {
            return object.Equals(lhs__, rhs__);
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        public static bool operator !=(RemoteLoggerAlreadyAttachedException lhs__, RemoteLoggerAlreadyAttachedException rhs__)
        {
            return !object.Equals(lhs__, rhs__);
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        protected override void readImpl__(IceInternal.BasicStream is__)
        {
            is__.startReadSlice();
            is__.endReadSlice();
        }

        [GeneratedCodeAttribute("slice2cs", "3.6.3")]
        protected override void writeImpl__(IceInternal.BasicStream os__)
        {
            os__.startWriteSlice("::Ice::RemoteLoggerAlreadyAttachedException", -1, true);
            os__.endWriteSlice();
        }
    }
}
