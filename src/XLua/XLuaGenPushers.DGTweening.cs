using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the tween eases: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushDGTweeningEase(IntPtr L, DG.Tweening.Ease val)
        {
            PushAny(L, val);
        }
    }
}
