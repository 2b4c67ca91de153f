/*
 * Holds one buff's settings as plain public fields with no constructor or methods. Every field
 * keeps its type default until a caller assigns it, so strings such as mIcon start as null and the
 * ids start at zero.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class BuffInfo
{
    public long mId;
    public string mName;
    public BuffType mBuffType;
    public string mIcon;
    public string mIconPath;
    public bool mShowUI;
    public bool mHeadBuff;
    public string mEffect;
    public int mEffectAdd;
    public int mEffectDestroy;
    public int mSound;
    public string mDesc;
    public string mEffectText;
    public string mAction;
    public int mEffectWeight;
    public bool mShowTime;
    public bool mShowByUnitHide;
    public long mUIStarSkillId;
    public long mUIEffectSkillId1;
    public long mUIEffectSkillId2;
    public string mBlackCamera;
}
