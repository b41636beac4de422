/*
 * Resolves each deserialized type name in the executing assembly and ignores the assembly name; a
 * name it does not find yields null.
 */
using System;
using System.Runtime.Serialization;

namespace BelteTor {
    public class TgBinder : SerializationBinder {
        public override Type BindToType(string assemblyName, string typeName) {
            return System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName);
        }
    }
}
