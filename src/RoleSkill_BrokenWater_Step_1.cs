/*
 * Charged skill step. On init it reads the completion time and a list of send times, plays the
 * action, audio and effect, and for a player role sets the joystick press flag and listens for
 * "RoleSkill_ButtonUp". For a role, each update sends a special skill to the server whenever the
 * next send time passes and requests a stop at the current position and facing. The step ends at
 * mCompleteTime, or earlier when the button-up for this skill releases a follow-up skill chosen by
 * the held time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class RoleSkill_BrokenWater_Step_1 : ISkillStep
{
    protected float mCompleteTime;
    private GameObject mEffect;
    private List<float> mSendTime;
    /// <summary>
    /// Index of the next mSendTime entry to send; it advances by one per send.
    /// </summary>
    private int mRangeIndex;

    public RoleSkill_BrokenWater_Step_1()
    {
        mSendTime = new List<float>();
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        var info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        // With missing param info, the step logs and returns before playback or listener setup.
        if (info == null)
        {
            LogManager.Instance.LogError("SkillStepParamInfo null:", mStepInfo.mSkillStepParamId);
            return;
        }

        mCompleteTime = info.ExuteTime;
        if (info.mSendTime != string.Empty)
        {
            // Comma-separated times, so "0.5,1.5" sends at 0.5 and again at 1.5.
            var ss = info.mSendTime.Split(new char[] { ',' });
            for (int i = 0; i < ss.Length; i++)
            {
                mSendTime.Add(GameTools.FloatParse(ss[i]));
            }
        }
        else if (sender is RoleObject)
        {
            LogManager.Instance.LogError("SendTime 没有配置:", skillId);
        }

        PlayAction();
        PlayAudio();
        PlayEffect();

        if (Sender is RoleObject)
        {
            RoleControlManager.Instance.mJoystickPress = true;
            // Paired with RemoveEventListener in OnDestroy.
            ClientEventManager.Instance.AddEventListener("RoleSkill_ButtonUp", OnRoleSkillButtonUp);
        }
    }

    private void OnRoleSkillButtonUp(object obj)
    {
        // The payload is the skill id as a boxed long; events for other skills are ignored.
        long id = (long)obj;
        if (id == mSkillId)
        {
            SendUseSkill();
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender is RoleObject)
        {
            // At most one send per update, even when several times have passed.
            if (mSendTime.Count > mRangeIndex)
            {
                float time = mSendTime[mRangeIndex];
                if (mTime >= time)
                {
                    ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, SkillIndex);
                    mRangeIndex += 1;
                }
            }

            // Sends the yaw in radians, so 90 degrees becomes about 1.571.
            var q = Sender.Rotation;
            var v = q.eulerAngles;
            float rot = v.y * Mathf.Deg2Rad;
            GameCommand.RequstRoleCustomStop(Sender.Position, rot);
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void SendUseSkill()
    {
        // Held time picks the follow-up id: up to 1 gives mSkillId+1, over 1 up to 2 gives +2, and
        // longer gives +3. A release at 1.4 therefore casts mSkillId+2.
        int index = 1;
        if (mTime <= 1.0f)
        {
            index = 1;
        }
        else if (mTime > 1.0f && mTime <= 2.0f)
        {
            index = 2;
        }
        else
        {
            index = 3;
        }

        var pos = Sender.Position;
        ClientBattleManager.Instance.ReleaseSkill(Sender, mSkillId + index, pos);

        EffectManager.Instance.RemoveSkillStep(this);
    }

    private void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
        {
            return;
        }

        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true);
    }

    private void PlayEffect()
    {
        var info = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (info == null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, false, LoadEffectComplete);
    }

    private void LoadEffectComplete(GameObject go)
    {
        mEffect = go;
    }

    public override void OnDestroy()
    {
        // Clears the joystick flag set in OnInit, returns the effect to the pool and resets the
        // send state before the base cleanup runs.
        if (Sender is RoleObject)
        {
            RoleControlManager.Instance.mJoystickPress = false;
        }

        if (mEffect != null)
        {
            PoolManager.Instance.AddPool(mEffect);
            mEffect = null;
        }

        mCompleteTime = 0.0f;
        mSendTime.Clear();
        mRangeIndex = 0;
        ClientEventManager.Instance.RemoveEventListener("RoleSkill_ButtonUp", OnRoleSkillButtonUp);

        base.OnDestroy();
    }
}
