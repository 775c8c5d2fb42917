/*
 * Resolves serialized type names by loading the named assembly and looking the type up in it.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class UBinder : SerializationBinder
{
    public UBinder() { }

    public override System.Type BindToType(string assemblyName, string typeName)
    {
        Assembly rAssembly = Assembly.Load(assemblyName);
        // Assembly.GetType(string) yields null when the assembly has no such type.
        return rAssembly.GetType(typeName);
    }
}
