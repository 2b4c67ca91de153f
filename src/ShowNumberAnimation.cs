/*
 * Animates a number into a Text one digit at a time, starting from the lowest. SetNumber splits
 * the value into mBits, least-significant first, and starts playback. Each Update call spins the
 * current digit upward and settles it the second time it reaches its target, then moves to the
 * next higher digit. Something outside must call Update every frame. When all digits are settled,
 * playback stops and onShowComplete fires; Stop writes the full number at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class ShowNumberAnimation
{
    private Text mTxt;
    /// <summary>
    /// Digits least-significant first; 15 slots exceed the 10 digits a positive int can have.
    /// </summary>
    private int[] mBits = new int[15];//23亿
    private bool mStart;
    private int mBitIndex;
    private int mCounter;
    private int mAdder;
    private int mOriginal;
    private int mValideBit;
    private System.Text.StringBuilder mSB = new System.Text.StringBuilder();

    //动画结束动作
    public OnShowComplete onShowComplete;

    //外部控制动画开始
    [Hotfix]
    public void Play()
    {
        this.mStart = true;
    }

    [Hotfix]
    public void Stop()
    {
        this.mStart = false;
        this.Reset();
        this.mTxt.text = GameTools.StringBuilder(this.mOriginal);
    }
    [Hotfix]
    public bool IsPlaying
    {
        get { return mStart; }
    }

    //当前帧状态更新
    [Hotfix]
    public void Update()
    {
        if (mStart)
        {
            this.UpdateNumber();
        }
    }

    [Hotfix]
    public void SetNumber(Text txt, int num)
    {
        this.Reset();
        this.mOriginal = num;
        this.mTxt = txt;
        this.int2Bits(num);
        // Zero or a negative number yields no digits, so it is written directly without animating.
        if (mValideBit > 0)
        {
            this.Play();
        }
        else
        {
            this.mTxt.text = GameTools.StringBuilder(num);
        }
    }

    private void int2Bits(int num)
    {
        while (num > 0)
        {
            this.mValideBit = this.mValideBit + 1;
            this.mBits[this.mValideBit - 1] = num % 10;
            num = num / 10;
        }
    }

    //重置状态
    [Hotfix]
    private void Reset()
    {
        this.mBitIndex = 0;
        this.mCounter = 0;
        this.mAdder = 0;
        this.mValideBit = 0;
    }

    [Hotfix]
    private void UpdateNumber()
    {
        // All digits are settled, so playback stops and the callback fires once.
        if (this.mValideBit <= this.mBitIndex)
        {
            this.mStart = false;
            if (this.onShowComplete != null)
            {
                this.onShowComplete();
            }
            return;
        }
        // The display is the spinning digit followed by the settled lower digits in normal order,
        // e.g. for 472, after 2 and 7 settle, it shows the adder then "72".
        this.mSB.Remove(0, this.mSB.Length);
        this.mSB.Append(GameTools.Int2String(this.mAdder));
        for (int i = this.mBitIndex - 1; i >= 0; i--)
        {
            this.mSB.Append(GameTools.Int2String(this.mBits[i]));
        }
        this.mTxt.text = this.mSB.ToString();
        // The first match only raises the counter and the digit keeps spinning, so target 3 shows
        // 0 to 9, then 0 to 3, before advancing.
        if (this.mAdder == this.mBits[this.mBitIndex])
        {
            this.mCounter = this.mCounter + 1;
            if (this.mCounter >= 2)
            {
                this.mBitIndex++;
                this.mAdder = 0;
                this.mCounter = 0;
                return;
            }
        }
        this.mAdder++;
        if (this.mAdder > 9)
        {
            this.mAdder = 0;
        }
    }

    [XLua.CSharpCallLua]
    public delegate void OnShowComplete();
}
