/*
 * Plain record of a model id, action and camera animation names, a follow flag, and speed,
 * field-of-view and rotation values, the last two stored as integers.
 */
using DG.Tweening;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillCameraAnimation
{
    public int mModelId;
    public string mAction;
    public string CameraAnimation;
    public string AnimationClipName;
    public string mCameraChildName;
    public bool mFollowParent;
    public float mSpeed;
    public int mFov;
    public int mRotate;
}
