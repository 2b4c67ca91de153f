/*
 * Drives an aim blend: PlayAIM turns the unit toward its lock target, maps the height difference
 * against the horizontal distance to an ATK_UD value between -0.99 and 0.99, sets it on the
 * Animator and sends it to the server. Init must run first to fetch mAnimator. Clear resets ATK_UD
 * and releases the references.
 */
using UnityEngine;

public class ArrowAIMComponent : MonoBehaviour
{
	private Animator mAnimator;
	private float MAX_ANGLE = 30f;      //弓弩旋转最大角度设为30度，高于30度的都按30度算
	private float P_ANGLE = 1.2f;        //显示角度系数
	
	public IUnitObject UnitObject { get; set; }

	public void Init()
	{
		MAX_ANGLE = 30f;
		P_ANGLE = 1.2f;
		mAnimator = GetComponent<Animator>();
	}

	public void OnUpdate()
	{

	}
	
	//角色对象瞄准事件
	public void OnSyncPlayerAIM(float atk_ud)
	{
		if (mAnimator == null)
		{
			return;
		}
		mAnimator.SetFloat("ATK_UD", atk_ud);
	}
	
	//角色对象瞄准事件
	public void PlayAIM()
	{
		if (mAnimator == null)
		{
			return;
		}
		// UnitObject must be a RoleObject for this cast.
		var lock_ = (UnitObject as RoleObject).mLockTarget;
		if (lock_ == null)
		{
			mAnimator.SetFloat("ATK_UD", 0);
		}

		if (lock_ != null && lock_.Transform != null)
		{
			UnitObject.Turn2Target(lock_);

			//与目标的平距离
			var dis_d = GameTools.Distance2D(UnitObject.Position, lock_.Position);
			float p = 0;
			// At zero horizontal distance the value is set to 0 and nothing is sent.
			if (Mathf.Approximately(dis_d, 0))
			{
				mAnimator.SetFloat("ATK_UD", p);
				return;
			}
			//与目标高度差
			var dis_h = Mathf.Abs(lock_.Transform.localPosition.y - UnitObject.Position.y);
			//计算出弧度差
			var angle = 57.1f * Mathf.Atan(dis_h / dis_d);	//角度
			// Example: height 1 at distance 3 gives 57.1*atan(0.333) ≈ 18.4°, a ratio of 0.61 and
			// an upward value of 0.74; any angle of 30° or more gives 0.99.
			angle = Mathf.Min(angle, MAX_ANGLE);	//保证弧度差不大于指定角度
			var p_ = angle / MAX_ANGLE;		//换算出弧度百分比
			if (lock_.Transform.localPosition.y == UnitObject.Position.y)
			{
				//水平
				mAnimator.SetFloat("ATK_UD", p);
			}
			else if (lock_.Transform.localPosition.y > UnitObject.Position.y)
			{
				//上升
				p = Mathf.Min(0.99f, P_ANGLE*p_);
				mAnimator.SetFloat("ATK_UD", p);
			}
			else
			{
				//下降
				p = Mathf.Max(-0.99f, -P_ANGLE * p_);
				mAnimator.SetFloat("ATK_UD", p);
			}
			SendAIM2Server(p);
		}
		else
		{
			SendAIM2Server(0);
		}
	}

	//发送瞄准状态
	void SendAIM2Server(float atk_ud)
	{
		// The yaw comes from the local player's role, not from UnitObject, and is converted to
		// radians.
		var yaw = UnitObjectManager.Instance.mRoleObject.Rotation.eulerAngles.y * Mathf.Deg2Rad;
		var list = SysUtils.VarList.GetVarList();
		list.AddFloat(atk_ud);
		list.AddFloat(yaw);
		GameCommand.SendCustom(205, new object[] { list });
	}

	public void Clear()
	{
		if (mAnimator != null)
		{
			mAnimator.SetFloat("ATK_UD", 0);
			mAnimator = null;
		}
		UnitObject = null;
	}
}
