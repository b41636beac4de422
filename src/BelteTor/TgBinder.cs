using System;

namespace BelteTor {
    public class TgBinder : UBinder {
        public override Type BindToType(string assemblyName, string typeName) {
            // assemblyName is ignored; null when this assembly lacks typeName.
            return System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName);
        }
    }
}
