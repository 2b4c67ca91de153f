using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the network object id: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushSysUtilsObjID(IntPtr L, SysUtils.ObjID val)
        {
            PushAny(L, val);
        }

        public void UpdateSysUtilsObjID(IntPtr L, int index, SysUtils.ObjID val)
        {
            Update(L, index, val);
        }
    }
}
