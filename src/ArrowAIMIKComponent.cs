using System;
using UnityEngine;
using SysUtils;
using Vectrosity;

public class ArrowAIMIKComponent : MonoBehaviour
{
    public bool mTest = false;

    private IKScript.ArrowAimController mAim;

    //the options of all characters ，the param of the z axis inverts
    private Vector3 mAIMIKAnimPos = new Vector3(0f, 1.352f, 1.275f);
    private float mAIMIKHeight = 1.35f;
    private float mAIMIKAngle = 30f;
    private Vector4 mAIMIKAnimWeightFront = new Vector4(0.1f, 0.3f, 0.4f, 0.1f);
    private Vector4 mAIMIKAnimWeightUp = new Vector4(0.1f, 0.2f, 0.1f, 0.1f);
    private Vector4 mAIMIKAnimWeightDown = new Vector4(0.05f, 0.05f, 0f, 0.1f);

    public IUnitObject UnitObject { get; set; }

    public Transform AIMTarget { get; private set; }

    private void Start()
    {
        mAim = GetComponent<IKScript.ArrowAimController>();
        GameObject targetGameObj = new GameObject("AIMTarget_" + UnitObject.Index);
        targetGameObj.transform.SetParent(UnitObject.Transform.parent);
        targetGameObj.transform.localPosition = UnitObject.Transform.localPosition + mAIMIKAnimPos;
        this.AIMTarget = targetGameObj.transform;
    }

    public void OnUpdate()
    {
#if UNITY_STANDALONE_WIN || UNITY_MAC || UNITY_IPHONE

        if (mTest)
        {
            return;
        }

        if (UnitObject == null || UnitObject.AnimatorComponent == null)
        {
            return;
        }

        if (AIMTarget == null)
        {
            return;
        }

        if (UnitObject is RoleObject)
        {
            if (UnitObject.AnimatorComponent.isAttack)
            {
                PlayAIMIK();
            }
            else
            {
                if (mAim != null && mAim.target != null)
                {
                    mAim.target = null;
                    this.SendAIMIK2Server((int)(-1), Vector3.zero);
                }
            }
        }
#endif
    }
    /*占位符(临时) (其他玩家攻击时)动画不加载IK，会引起bug，未找到真确原因之前先使用这个方法*/
    public void OnSyncPlayerIK(int type, Vector3 vec)
    {
        if (mAim == null)
        {
            return;
        }

        if (AIMTarget == null)
        {
            return;
        }
        switch ((ArrowAIMAnimType)type)
        {
            case (ArrowAIMAnimType)(-1):
                {
                    mAim.target = null;
                    AIMTarget.localPosition = vec;
                }
                break;
            case ArrowAIMAnimType.ArrowAIMAnimType_Front:
                {
                    mAim.target = AIMTarget;
                    AIMTarget.localPosition = vec;

                    mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightFront[0];
                    mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightFront[1];
                    mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightFront[2];
                    mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightFront[3];
                }
                break;
            case ArrowAIMAnimType.ArrowAIMAnimType_Up:
                {
                    mAim.target = AIMTarget;
                    AIMTarget.localPosition = vec;

                    mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightUp[0];
                    mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightUp[1];
                    mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightUp[2];
                    mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightUp[3];
                }
                break;
            case ArrowAIMAnimType.ArrowAIMAnimType_Down:
                {
                    mAim.target = AIMTarget;
                    AIMTarget.localPosition = vec;

                    mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightDown[0];
                    mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightDown[1];
                    mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightDown[2];
                    mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightDown[3];
                }
                break;
        }
    }
    /*占位符(临时) (其他玩家攻击时)动画不加载IK，会引起bug，未找到真确原因之前先使用这个方法*/

    public void PlayAIMIK()
    {
        if (mAim == null)
        {
            return;
        }

        IUnitObject lockTarget = ((RoleObject)UnitObject).mLockTarget;
        if (lockTarget != null && lockTarget.Transform != null)
        {
            float distance = Vector3.Distance(UnitObject.Position, lockTarget.Position);
            if (distance < 2f)
            {//Near to near
                mAim.target = null;
                this.UnitObject.Turn2Target(lockTarget);
                return;
            }

            //Judgment of the effective distance
            bool isEffectiveDistance = GameTools.InSector2D(UnitObject.Position, UnitObject.Transform.forward, 50f, mAIMIKAngle, lockTarget.Transform);
            if (!isEffectiveDistance)
            {
                mAim.target = null;
                this.UnitObject.Turn2Target(lockTarget);
                return;
            }

            float sxy = GameTools.Distance2D(UnitObject.Position, lockTarget.Position);
            Vector3 targetPos = lockTarget.Transform.localPosition + new Vector3(0, mAIMIKHeight, 0);

            sxy = Mathf.Max(sxy, 1f);
            float clamAngle = sxy * Mathf.Tan(40f * 0.017453292f);
            float unitTop = UnitObject.Position.y + mAIMIKHeight;
            if (targetPos.y > unitTop && targetPos.y > unitTop + clamAngle)
            {
                targetPos.y = unitTop + clamAngle;
            }
            else if (targetPos.y < unitTop && targetPos.y < unitTop - clamAngle)
            {
                targetPos.y = unitTop - clamAngle;
            }

            mAim.target = AIMTarget;
            AIMTarget.localPosition = targetPos;
            SendAIMIK2Server((int)GetArrowAIMAnimType(), targetPos);
        }
        else
        {
            if (mAim.target != null)
            {
                mAim.target = null;
                SendAIMIK2Server((int)(-1), Vector3.zero);
            }
        }
    }

    //Play the arrow aim offset y axis value
    public float GetArrowAIMAnimYOffset()
    {
        if (mAim == null || mAim.target == null)
        {
            return 0f;
        }

        float angle = GetAIMIKDegree();
        //tan = y/x
        float y = 0.8f * Mathf.Tan(angle * 0.017453292f);
        return y;
    }


    private float GetAIMIKDegree()
    {
        Vector3 aimPos = UnitObject.Position + new Vector3(0, mAIMIKHeight, 0);

        float Absy = mAim.target.position.y - aimPos.y;
        float distance = Vector3.Distance(aimPos, mAim.target.position);
        bool forint = Absy >= 0f;

        float ratio = Mathf.Abs(Absy) / distance;
        float angle = 57.29578f * Mathf.Asin(ratio);

        if (forint)
        {
            return angle;
        }
        return -angle;
    }

    //Control a variety of arrow aim animation
    public ArrowAIMAnimType GetArrowAIMAnimType()
    {
        ArrowAIMAnimType animType = ArrowAIMAnimType.ArrowAIMAnimType_Front;

        if (mAim != null && mAim.target != null)
        {
            Vector3 aimPos = UnitObject.Position + new Vector3(0, mAIMIKHeight, 0);
            float Absy = mAim.target.position.y - aimPos.y;
            bool forint = Absy >= 0f;

            float angle = GetAIMIKDegree();
            if (Mathf.Abs(angle) > 35f)
            {
                if (forint)
                {
                    animType = ArrowAIMAnimType.ArrowAIMAnimType_Up;
                }
                else
                {
                    animType = ArrowAIMAnimType.ArrowAIMAnimType_Down;
                }
            }
        }

        if (mAim != null)
        {
            switch ((ArrowAIMAnimType)animType)
            {
                case ArrowAIMAnimType.ArrowAIMAnimType_Front:
                    {
                        mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightFront[0];
                        mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightFront[1];
                        mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightFront[2];
                        mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightFront[3];
                    }
                    break;
                case ArrowAIMAnimType.ArrowAIMAnimType_Up:
                    {
                        mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightUp[0];
                        mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightUp[1];
                        mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightUp[2];
                        mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightUp[3];
                    }
                    break;
                case ArrowAIMAnimType.ArrowAIMAnimType_Down:
                    {
                        mAim.ik.solver.bones[0].weight = mAIMIKAnimWeightDown[0];
                        mAim.ik.solver.bones[1].weight = mAIMIKAnimWeightDown[1];
                        mAim.ik.solver.bones[2].weight = mAIMIKAnimWeightDown[2];
                        mAim.ik.solver.bones[3].weight = mAIMIKAnimWeightDown[3];
                    }
                    break;
            }
        }
        return animType;
    }

    private void SendAIMIK2Server(int type, Vector3 vec)
    {

        float angleY = UnitObjectManager.Instance.mRoleObject.Rotation.eulerAngles.y * 0.017453292f;

        VarList varList = VarList.GetVarList();
        varList.AddInt64(type);
        varList.AddFloat(vec.x);
        varList.AddFloat(vec.y);
        varList.AddFloat(vec.z);
        varList.AddFloat(angleY);

        GameCommand.SendCustom(205, varList);
    }

    public void Clear()
    {
        if (AIMTarget != null)
        {
            UnityEngine.Object.Destroy(AIMTarget.gameObject);
        }
        this.UnitObject = null;
        this.mAim = null;
        this.mAIMIKHeight = 0;
    }
}
