/*
 * Resolves each serialized type name against the running assembly, discarding whatever assembly
 * name the stream records.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace IXLARIA
{
    public sealed class TGDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;
            assemblyName = Assembly.GetExecutingAssembly().FullName;
            // Type.GetType returns null when the type name is absent from this assembly.
            typeToDeserialize = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));

            return typeToDeserialize;
        }
    }
}
