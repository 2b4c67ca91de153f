/*
 * Runs the joystick panel's per-frame work and the button-layout helpers it uses. Update first
 * re-lays out the skill buttons once whenever the role raises CheckSkillVisble, choosing a layout
 * from the transfiguration model, the linked carrier model or the defaults. It then times out the
 * attack press, runs cooldown checks and reports screen taps. It also handles scroll-wheel and
 * two-finger zoom, toggles the air-combo and attack buttons every 30 frames, and opens a quit
 * dialog on Escape. The remaining methods handle skill highlights, camera reset, the partner-skill
 * guide effect and scaling the controls for a special scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Vectrosity;
using XLua;

public partial class JoyStickPanel : IView
{
    /// <summary>
    /// Coroutine: waits 0.8 seconds of scaled game time, since WaitForSeconds follows
    /// Time.timeScale, then hands the highlight's GameObject to UIEffectManager for destruction.
    /// </summary>
    IEnumerator DelayHideHigh(Transform t)
    {
        yield return new WaitForSeconds(0.8f);

        UIEffectManager.DestoryEffect(t.gameObject);
    }

    /// <summary>
    /// Only indexes 0 to 3 map to a button; any other index from GetIndexBySkillId leaves the
    /// result null. Find also returns null when the button's grandparent has no direct child named
    /// "High".
    /// </summary>
    Transform GetSkillHigh(long skillId)
    {
        int index = GetIndexBySkillId(skillId);
        Transform hightGo = null;
        switch (index)
        {
            case 0:
                hightGo = mSkill1.transform.parent.parent.Find("High");
                break;
            case 1:
                hightGo = mSkill2.transform.parent.parent.Find("High");
                break;
            case 2:
                hightGo = mSkill3.transform.parent.parent.Find("High");
                break;
            case 3:
                hightGo = mSkill4.transform.parent.parent.Find("High");
                break;
        }
        return hightGo;
    }

    /// <summary>
    /// The id is removed from mMutiSkillId even when no highlight object was found.
    /// </summary>
    void HideSkillHigh(long skillId)
    {
        Transform hightGo = GetSkillHigh(skillId);
        if (hightGo != null)
            hightGo.gameObject.SetActive(false);
        if (mMutiSkillId.ContainsKey(skillId))
        {
            mMutiSkillId.Remove(skillId);
        }
    }
    /// <summary>
    /// Static, so one value is shared by every JoyStickPanel instance.
    /// </summary>
    public static bool sPressedFastRunBtn = false;
    /// <summary>
    /// change=false restores the stored default positions. change=true with isPanter uses the
    /// compact layout and swaps the resume button into the selected partner slot. For example,
    /// mSelectSkill == 7 moves resume to mSkill7AnchoredPos, hides slot 7 and shows slot 8; any
    /// value other than 7 or 8 leaves both slots as they were. With isPanter false, isQuitCR pins
    /// slots 1 to 3 and resume to fixed spots and leaves slots 7 and 8 untouched. Otherwise it uses
    /// SetSkillPos and hides both partner slots.
    /// </summary>
    void SetPosition(bool change, bool isPanter = true, bool isQuitCR = true, byte showSkillCount = 0)
    {
        if (change)
        {
            if (isPanter)
            {
                SetSkillPos(showSkillCount);
                if (mSelectSkill == 7)
                {
                    mSkillResume.rectTransform.anchoredPosition = mSkill7AnchoredPos;
                    mSkill7.transform.parent.parent.gameObject.SetActive(false);
                    mSkill8.transform.parent.parent.gameObject.SetActive(true);
                }
                else if (mSelectSkill == 8)
                {
                    mSkillResume.GetComponent<RectTransform>().anchoredPosition = mSkill8AnchoredPos;
                    mSkill7.transform.parent.parent.gameObject.SetActive(true);
                    mSkill8.transform.parent.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                if (isQuitCR)
                {
                    mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-294.0f, 158.0f);
                    mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-261.0f, 262.0f);
                    mSkill3.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-151.0f, 294.0f);
                    mSkillResume.rectTransform.anchoredPosition = new Vector3(-53.0f, 254.0f);
                }
                else
                {
                    SetSkillPos(showSkillCount);
                    mSkill7.transform.parent.parent.gameObject.SetActive(false);
                    mSkill8.transform.parent.parent.gameObject.SetActive(false);
                }
            }                
        }
        else
        {
            mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = mSkill1AnchoredPos;
            mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = mSkill2AnchoredPos;
            mSkill3.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = mSkill3AnchoredPos;
            // In the scene named "10610000", slots 7 and 8 are not re-shown here and keep their
            // current visibility.
            if (LoadingManager.Instance.CurrentSceneName != "10610000")
            {
                mSkill7.transform.parent.parent.gameObject.SetActive(true);
                mSkill8.transform.parent.parent.gameObject.SetActive(true);
            }
            ChangeSkillAnger(null);
            mSkill12.transform.parent.parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// count == 2 moves only slots 1 and 2 and leaves slot 3 where it was. Any other count,
    /// including the default 0, places slots 1 to 3 on a three-button arc.
    /// </summary>
    private void SetSkillPos(byte count)
    {
        if (count == 2)
        {
            mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-286.0f, 174f);
            mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-174.0f, 284f);
        }
        else
        {
            mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-283.0f, 120f);
            mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-259.0f, 252f);
            mSkill3.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = new Vector3(-136.0f, 295f);
        }
    }

    /// <summary>
    /// Coroutine: waits 0.9 seconds of scaled time, then plays the skill 11 appear effect.
    /// </summary>
    IEnumerator DelayPlaySkill11AppearEffect()
    {
        yield return new WaitForSeconds(0.9f);

        PlaySkill11AppearEffect(true);
    }

    /// <summary>
    /// On the frame the left mouse button goes down, broadcasts "PointDownScreen" with the
    /// pointer's screen position in pixels.
    /// </summary>
    void ClickPoint()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ClientEventManager.Instance.DispatchEvent("PointDownScreen", Input.mousePosition);
        }
    }
    void Update()
    {
        // Without a role, nothing below runs, including camera zoom and the Escape check.
        if (GetRole() == null)
        {
            return;
        }

        // CheckSkillVisble works as a one-shot request: the layout is applied once and the flag is
        // cleared afterwards, so this block does not repeat every frame.
        if (GetRole().CheckSkillVisble)
        {
            // The model is read from UnitObjectManager's role object rather than from GetRole().
            long model = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("TransfigurationModel");
            //玩家角色变身成怪物；
            if (model > 0)
            {
                //变身成怪物的ModelId
                var changeRoleInfo = SkillData.GetChangeRoleInfo(GameTools.LongParse(model.ToString()));
                // A transfiguration model with no entry in SkillData leaves the buttons as they are.
                if (changeRoleInfo != null)
                {
                    CheckSkillVisible(changeRoleInfo);
                    SetPosition(true, changeRoleInfo.IsPartner, changeRoleInfo.IsQuitCR, changeRoleInfo.ShowSkillCount);
                }
            }
            else
            {
                if (GetRole().mIsCarrier)
                {
                    var role = GetRole();
                    LinkNpcManager link = role.GetTargetLinkObj(role.Ident);
                    // Returning here leaves CheckSkillVisble set, so the layout is retried next
                    // frame until the link exists. It also skips the rest of this frame's Update.
                    if (link == null || link.self == null)
                        return;
                    var changeRoleInfo = SkillData.GetChangeRoleInfo(GameTools.LongParse(link.self.ModelId));
                    // Same as the transfiguration branch: a carrier model with no entry changes nothing.
                    if (changeRoleInfo != null)
                    {
                        CheckSkillVisible(changeRoleInfo);
                        SetPosition(true, changeRoleInfo.IsPartner, changeRoleInfo.IsQuitCR, changeRoleInfo.ShowSkillCount);
                    }
                }
                else
                    SetPosition(false);
            }
            HideGuideNoUsePanel();
            GetRole().CheckSkillVisble = false;
        }

        // mAtkUpIndex counts seconds only while the role is not in its hurt state. For example,
        // with mAtkUpTime 0.5 at 60 fps, about 30 unhurt frames clear mAtkPress, and hurt frames
        // pause the count.
        if (!GetRole().AnimatorComponent.isHurt)
        {
            mAtkUpIndex += Time.deltaTime;
        }

        if (mAtkUpIndex >= GetRole().mAtkUpTime)
        {
            mAtkUpIndex = 0;
            GetRole().mAtkPress = false;
        }

        CheckCD();
        ClickPoint();

        // The raw scroll delta is passed as the zoom amount. Fashion camera mode ignores zoom;
        // otherwise the camera action is reset to None first.
        if (Input.GetAxis("Mouse ScrollWheel") != 0 && CameraManager.Instance.CameraAct != CameraAction.CameraAction_Fashion)
        {
            CameraManager.Instance.CameraAct = CameraAction.CameraAction_None;
            CameraManager.Instance.SetCameraSize(Input.GetAxis("Mouse ScrollWheel"));
        }

        // Pinch zoom needs control enabled, no joystick drag and no key held. It also needs at
        // least two touches with either of the first two moving.
        if (mCanControl)
        {
            if (!mOnJoyStickMove && !mOnKeyPress)
            {
                if (Input.touchCount > 1 && (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved))
                {
                    if (CameraManager.Instance.CameraAct != CameraAction.CameraAction_Fashion)
                    {
                        CameraManager.Instance.CameraAct = CameraAction.CameraAction_None;
                        Vector2 tempPosition1 = Input.GetTouch(0).position;
                        Vector2 tempPosition2 = Input.GetTouch(1).position;
                        // The step is a fixed ±0.15 chosen by direction only, not by how far the
                        // fingers moved. The comparison is against the positions stored on the
                        // previous pinch frame, because they are updated only here.
                        if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2))
                        {
                            distance = 0.15f;
                        }
                        else
                        {
                            distance = -0.15f;
                        }
                        CameraManager.Instance.SetCameraSize(distance);
                        oldPosition1 = tempPosition1;
                        oldPosition2 = tempPosition2;
                    }
                }
            }
        }
        // Runs once every 30 frames, about twice a second at 60 fps. The early returns below also
        // end Update for that frame, so the Escape check is skipped then.
        if (Time.frameCount % 30 == 0)
        {
            if (GetRole().AnimatorComponent == null)
                return;

            if (isNoRollBtn == true)
                return;

            // The anger background is hidden whenever slot 4 is inactive.
            if (!mSkill4.gameObject.activeSelf && mAngerImgBg.gameObject.activeSelf)
            {
                mAngerImgBg.gameObject.SetActive(false);
            }

            // Outside the small-battle modes, launched or knocked-down states show slot 5 and hide
            // normal attack; other states reverse this. Attack is re-shown only when
            // mSpecialSkillId is 0. The activeSelf checks avoid calling SetActive with an
            // unchanged value.
            if (mode != SceneMode.SmallBattPre && mode != SceneMode.SmallBattReal)
            {
                // 无双值
                if (GetRole().AnimatorComponent.isGetAir || GetRole().AnimatorComponent.isGetAirHigh || GetRole().AnimatorComponent.isGetHitGround)
                {
                    if (!mSkill5.transform.parent.parent.gameObject.activeSelf)
                    {
                        mSkill5.transform.parent.parent.gameObject.SetActive(true);
                    }

                    if (mAttack.transform.gameObject.activeSelf)
                    {
                        mAttack.transform.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (mSkill5.transform.parent.parent.gameObject.activeSelf)
                    {
                        mSkill5.transform.parent.parent.gameObject.SetActive(false);
                    }

                    if (!mAttack.transform.gameObject.activeSelf && mSpecialSkillId == 0L)
                    {
                        mAttack.transform.gameObject.SetActive(true);
                    }
                }
            }
        }

        // DestroyEscCloseView is called only when Escape is pressed. The quit dialog opens only if
        // that call returns false.
        if (Input.GetKeyDown(KeyCode.Escape) && !GUIManager.Instance.DestroyEscCloseView())
        {
            // The data is stored with IView.SetUIData before CreateView so the message box can
            // read it when created; onOkBtn is its confirm callback.
            ClientConstDefine.MessageBoxPanelData data = new ClientConstDefine.MessageBoxPanelData(2, TextData.GetText("UI_EXIT_01"), TextData.GetText("UI_Team_43"), null, onOkBtn, null);
            IView.SetUIData("MessageBoxPanel", data);
            GUIManager.Instance.CreateView("MessageBoxPanel", true);
        }
    }
    /// <summary>
    /// Application.Quit has no effect when running inside the Unity Editor.
    /// </summary>
    void onOkBtn(GameObject o)
    {
        Application.Quit();
    }

    /// <summary>
    /// Compares the Euclidean distance between the old pair and the new pair. For example, old
    /// (0,0),(3,4) gives 5 and new (0,0),(6,8) gives 10, so it returns true. Equal distances return
    /// false, which zooms out.
    /// </summary>
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        if (leng1 < leng2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Keyboard shortcuts for the skill buttons. M is checked twice, so one press calls OnSkill8
    /// and then OnJump.
    /// </summary>
    void TestButton()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            OnSkill4();
        }
        if (Input.GetKeyDown(KeyCode.I))
        {
            OnSkill3();
        }
        if (Input.GetKeyDown(KeyCode.U))
        {
            OnSkill2();
        }
        if (Input.GetKeyDown(KeyCode.J))
        {
            OnSkill1();
        }
        if (Input.GetKeyDown(KeyCode.K))
        {
            OnAttack();
        }
        if (Input.GetKeyDown(KeyCode.L))
        {
            OnSkill5();
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            OnUpSkill7();
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            OnSkill8();
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            OnSkill6();
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            OnJump(null, true);
        }
    }

    /// <summary>
    /// Enables smoothing and auto-rotate either way. The camera resets, with its effect, only when
    /// NeedResetCamera says so; otherwise a tip is shown. The camera action always ends as Normal.
    /// </summary>
    void onResetCamera(GameObject go)
    {
        CameraManager.Instance.mSmooth = true;
        CameraManager.Instance.AutoRotate = true;
        if (CameraManager.Instance.NeedResetCamera())
        {
            CameraManager.Instance.ResetCamera();

            PlayResetCameraEffect();
        }
        else
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetText("UI_sys_SightNowRight"));
        }
        CameraManager.Instance.CameraAct = CameraAction.CameraAction_Normal;
    }

    /// <summary>
    /// Opens PartnerPanel, creating it if absent and otherwise showing the existing view.
    /// </summary>
    void onClickSkill7Add(GameObject go)
    {
        IView view = GUIManager.Instance.GetView("PartnerPanel");
        if (view == null)
        {
            GUIManager.Instance.CreateView("PartnerPanel", true);
        }
        else
        {
            GUIManager.Instance.ShowViewPosition("PartnerPanel", true);
        }
    }

    /// <summary>
    /// Same behaviour as onClickSkill7Add.
    /// </summary>
    void onClickSkill8Add(GameObject go)
    {
        IView view = GUIManager.Instance.GetView("PartnerPanel");
        if (view == null)
        {
            GUIManager.Instance.CreateView("PartnerPanel", true);
        }
        else
        {
            GUIManager.Instance.ShowViewPosition("PartnerPanel", true);
        }
    }
    /// <summary>
    /// Keeps the guide effect drawn one order above the panel whenever the panel's sort order
    /// changes.
    /// </summary>
    public override void OnSortOrder()
    {
        if (mParSkillEffect == null)
            return;
        GameTools.SetRendererOrder(mParSkillEffect, SortOrder + 1);
    }

    /// <summary>
    /// Does nothing when the effect already exists, the role has no data object, or
    /// PartnerSkillEffect is above zero.
    /// </summary>
    void PlayPartnerSkillEffect()
    {
        if (mParSkillEffect != null)
            return;
        if (GetRole().DataObject == null)
            return;
        int effect = GetRole().DataObject.QueryPropInt("PartnerSkillEffect");
        if (effect > 0)
        {
            return;
        }
        string path = GameTools.StringBuilder(ResourcesDefine.mUIEffectPath, "UI_ZJM_partnerskillguide");
        // Loads asynchronously. The field is assigned only inside the callback, and a null asset
        // leaves it null.
        IResManager.Instance.LoadAsset(path, (o, obj) =>
        {
            if (o == null)
            {
                return;
            }
            mParSkillEffect = UnityEngine.Object.Instantiate(o) as GameObject;
            // Parents the effect under slot 7's grandparent with a zero offset, no rotation and
            // unit scale, so it sits on the partner button.
            mParSkillEffect.transform.SetParent(mSkill7.transform.parent.parent);
            mParSkillEffect.transform.localPosition = Vector3.zero;
            mParSkillEffect.transform.localRotation = Quaternion.identity;
            mParSkillEffect.transform.localScale = Vector3.one;
            GameTools.SetRendererOrder(mParSkillEffect, SortOrder + 1);
        }, null, ".prefab", true);
    }

    /// <summary>
    /// The server message is sent only when an effect existed and was destroyed.
    /// </summary>
    void DestroyPartnerSkillEffect()
    {
        if (mParSkillEffect == null)
            return;
        UnityEngine.Object.Destroy(mParSkillEffect);
        mParSkillEffect = null;
        // Builds a custom message with the integers 510 and 21 and sends it through GameSender.
        SysUtils.VarList vList = new SysUtils.VarList();
        vList.AddInt(510);
        vList.AddInt(21);
        NetManager.Instance.GameSender.Custom(ref vList);
    }

    /// <summary>
    /// true shows slot 5 and collapses the other controls to zero scale. The resume button is
    /// deactivated rather than scaled. Slot 5 and its cooldown are enlarged, and the energy markers
    /// are hidden. false restores unit scale, hides the small-fight number markers and returns slot
    /// 5 to 82×82, but leaves slot 5's active state unchanged.
    /// </summary>
    private void UpdateSkillOpentePanel(bool isLingdangScene)
    {
        if (isLingdangScene)
        {
            mSkill5.transform.parent.parent.gameObject.SetActive(true);
            mSkillStickCancel.transform.localScale = Vector3.zero;
            mTSkill6.localScale = Vector3.zero;
            mTSkill7.localScale = Vector3.zero;
            mTSkill8.localScale = Vector3.zero;
            mTSkillResum.gameObject.SetActive(false);
            mTSkill9.localScale = Vector3.zero;
            mTSkill10.localScale = Vector3.zero;
            mTSkill11.localScale = Vector3.zero;
            mTSkill12.localScale = Vector3.zero;
            mTSkill13.localScale = Vector3.zero;
            mTAttack.localScale = Vector3.zero;
            mTBigSkill.localScale = Vector3.zero;
            mTrick.transform.localScale = Vector3.zero;
            mTrickBG.transform.localScale = Vector3.zero;

            mTSkill5CD.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
            (mSkill5.transform as RectTransform).sizeDelta = new Vector2(130f, 130f);

            foreach (Transform trans in mEnergys)
            {
                trans.localScale = Vector3.zero;
            }
        }
        else
        {
            mSkillStickCancel.transform.localScale = Vector3.one;
            mTSkill6.localScale = Vector3.one;
            mTSkill7.localScale = Vector3.one;
            mTSkill8.localScale = Vector3.one;
            mTSkillResum.gameObject.SetActive(true);
            mTSkill9.localScale = Vector3.one;
            mTSkill10.localScale = Vector3.one;
            mTSkill11.localScale = Vector3.one;
            mTSkill12.localScale = Vector3.one;
            mTSkill13.localScale = Vector3.one;
            mTAttack.localScale = Vector3.one;
            mTBigSkill.localScale = Vector3.one;

            int len = mSmallFightSkillNumT.Count;
            for (int i = 0; i < len; i++)
            {
                // Null entries in the list are skipped.
                if (mSmallFightSkillNumT[i] != null)
                {
                    mSmallFightSkillNumT[i].localScale = Vector3.zero;
                }
            }
            mTrick.transform.localScale = Vector3.one;
            mTrickBG.transform.localScale = Vector3.one;
            mTSkill5CD.transform.localScale = Vector3.one;
            (mSkill5.transform as RectTransform).sizeDelta = new Vector2(82f, 82f);

            foreach (Transform trans in mEnergys)
            {
                trans.localScale = Vector3.one;
            }
        }

        // Runs after both branches so the partner buttons' visibility is recomputed last.
        SetPartnerBtnVisible();
    }
}
