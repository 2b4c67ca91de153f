/*
 * Grays the scene's colours through CameraManager for as long as the buff lasts. The effect's
 * frame index comes from the buff's elapsed ExcuteTime. UpdateState moves the index to the current
 * time, and OnDestroy closes the effect after the base teardown.
 */
using UnityEngine;

/// <summary>
/// 场景颜色变灰
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class BuffColorGray : IBuff
{
    /// <summary>
    /// 开始
    /// </summary>
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);
    }

    /// <summary>
    /// Starts the gray effect at the frame that matches the time already run, so it can begin
    /// partway through rather than at frame zero.
    /// </summary>
    public void SetBuffEffect()
    {
        float time = ExcuteTime;
        int index = Mathf.FloorToInt(time * Application.targetFrameRate);
        CameraManager.Instance.StartColorGray(index);
    }

    /// <summary>
    /// 更新状态
    /// </summary>
    public override void UpdateState()
    {
        base.UpdateState();

        float time = ExcuteTime;
        // Turns seconds into a frame index at the target frame rate: 1.5 s at 60 fps gives
        // floor(90.0) = 90, and 1.51 s gives floor(90.6) = 90.
        int index = Mathf.FloorToInt(time * Application.targetFrameRate);
        CameraManager.Instance.ResetColorGrayIndex(index);
    }

    /// <summary>
    /// 每帧更新
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    /// <summary>
    /// 执行
    /// </summary>
    public override void Excute()
    {
        base.Excute();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Runs for every owner type, because the gray effect is scene-wide and not tied to the
        // player.
        CameraManager.Instance.CloseColorGray();
    }
}
