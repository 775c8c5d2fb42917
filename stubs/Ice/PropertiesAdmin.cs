// Stand-in for the ZeroC Ice 3.6 runtime: the declarations that Ice's own PropertiesAdmin and RemoteLogger code (src/Ice/IceCore.cs) needs.
using System.Collections.Generic;

namespace Ice
{
    public enum LogMessageType { PrintMessage, TraceMessage, WarningMessage, ErrorMessage }

    /// <summary>
    /// This stub declares no operations, unlike Ice, where PropertiesAdminPrx has getProperty,
    /// getPropertiesForPrefix and setProperties along with their begin_ and end_ forms.
    /// </summary>
    public interface PropertiesAdminPrx : ObjectPrx
    {
    }

    public interface PropertiesAdminOperations_
    {
        string getProperty(string key, Current current);
        Dictionary<string, string> getPropertiesForPrefix(string prefix, Current current);
        void setProperties_async(AMD_PropertiesAdmin_setProperties cb, Dictionary<string, string> newProperties, Current current);
    }

    public interface PropertiesAdminOperationsNC_
    {
    }

    public interface PropertiesAdmin : Object, PropertiesAdminOperations_, PropertiesAdminOperationsNC_
    {
    }

    public interface AMD_PropertiesAdmin_setProperties : AMDCallback
    {
        void ice_response();
    }

    public delegate void Callback_PropertiesAdmin_getProperty(string ret);

    public delegate void Callback_PropertiesAdmin_getPropertiesForPrefix(Dictionary<string, string> ret);

    public delegate void Callback_PropertiesAdmin_setProperties();

    public static class PropertyDictHelper
    {
        public static void write(IceInternal.BasicStream os, Dictionary<string, string> v)
        {
            os.writeSize(v == null ? 0 : v.Count);
            if (v != null)
            {
                foreach (KeyValuePair<string, string> e in v)
                {
                    os.writeString(e.Key);
                    os.writeString(e.Value);
                }
            }
        }

        public static Dictionary<string, string> read(IceInternal.BasicStream @is)
        {
            int n = @is.readAndCheckSeqSize(2);
            Dictionary<string, string> r = new Dictionary<string, string>();
            for (int i = 0; i < n; i++)
            {
                string k = @is.readString();
                r[k] = @is.readString();
            }
            return r;
        }
    }
}
