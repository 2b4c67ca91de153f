using System;

namespace XLua
{
    /// <summary>
    /// The generated pushers for the skill enums of SkillDefine: a value goes to Lua as its C# object, enum values
    /// as the one userdata per value that the wrappers' RegisterObject entries also hold.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushSkillType(IntPtr L, SkillType val)
        {
            PushAny(L, val);
        }

        public void PushSkillFuncType(IntPtr L, SkillFuncType val)
        {
            PushAny(L, val);
        }

        public void PushSkillRangeType(IntPtr L, SkillRangeType val)
        {
            PushAny(L, val);
        }

        public void PushSkillConsumeType(IntPtr L, SkillConsumeType val)
        {
            PushAny(L, val);
        }

        public void PushSkillHurtType(IntPtr L, SkillHurtType val)
        {
            PushAny(L, val);
        }

        public void PushSkillTargetType(IntPtr L, SkillTargetType val)
        {
            PushAny(L, val);
        }

        public void PushSkillHitType(IntPtr L, SkillHitType val)
        {
            PushAny(L, val);
        }

        public void PushSkillSrcType(IntPtr L, SkillSrcType val)
        {
            PushAny(L, val);
        }
    }
}
