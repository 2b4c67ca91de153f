using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the engine structs: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 val)
        {
            PushAny(L, val);
        }

        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 val)
        {
            PushAny(L, val);
        }
    }
}
