/*
 * Plain record for a skill sound's id, path, volume and group.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillSoundInfo
{
    public int mSkillSoundId;
    public string mSkillSoundPath;
    public float mVolume;
    public int mGroup;
    public bool mIsSkillSound;

    public SkillSoundInfo()
    {
        // mIsSkillSound defaults to true, unlike the other fields.
        this.mIsSkillSound = true;
    }
}
