using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the network error codes: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushBrilaNoErrCode(IntPtr L, BrilaNo.ErrCode val)
        {
            PushAny(L, val);
        }
    }
}
