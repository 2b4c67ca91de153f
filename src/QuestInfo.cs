using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp] [Hotfix]
public class QteStepInfo
	{
		public long QteID;                                 //QTEID
		public int Step;                                   //Qte步骤
		public int Type;                                   //Qte类型 -1 长按控制 1 给什么 2 防御什么
		public int ChangeCamera;                           //变镜参数
		public Vector3 CameraPos;                          //相机看着的玩家位置
		public string Action;                              //进入动作
		public string DoingAction;                         //持续动作
		public List<string> Effect;                            //特效表现
		public List<string> DoingEffect;                       //持续特效
		/// <summary>
		/// Only the value 1 blocks progress; any other value lets the next step start.
		/// </summary>
		public int NeedComboNextStep;                      //是否需要完成当前QTE按钮才能进入下一QTE 1 需要 其他都不需要
		/// <summary>
		/// Ignored as a duration when Type is -1, where the hold has no time limit.
		/// </summary>
		public int Time;                                   //该事件持续时间 Type为 -1 时无限长按  
		public int CgID;                                   //CG
		public long TriggerNpcID;                           //NpcID
		/// <summary>
		/// Only the value 1 cancels the ongoing effect.
		/// </summary>
		public int NeedDeleteDoingEffect;                  //是否取消持续特效 1 需要 其他都不需要
		/// <summary>
		/// Forms a range with MinStartOffset; both bounds are stored separately, so keep Min no
		/// greater than Max.
		/// </summary>
		public int MaxStartOffset;                         //随机出现位置
		public int MinStartOffset;
		/// <summary>
		/// Forms a range with MaxTime, which should not be below it.
		/// </summary>
		public float MinTime;
		public float MaxTime;                              //随机时间
		public int OverCGId;                               //结束CG
		/// <summary>
		/// Event IDs must keep their table order because events run in that sequence.
		/// </summary>
		public List<int> EventList;                            //事件ID//事件是按顺序执行的
		/// <summary>
		/// Forms a range with MaxRunSpeed.
		/// </summary>
		public float MinRunSpeed;
		public float MaxRunSpeed;                         //地面跑步速度
		public float EventRatio;                           //事件触发概率
		public float RollMoveDelta;                        //滚动扭动幅度
		public Vector3 TargetPos;
		public int RatioPower;                             //权重
		public float PowerAspeed;                          //控制加速度
		public float TiltedRatio;                          //方向偏移
		public int BtnPower;                               //按键代表的力度
		public float GravityRatio;			               //重力系数
		public float NoEventDis;							//无事件追逐的距离
	}
	
[LuaCallCSharp] [Hotfix]
public class QteEventInfo
	{
		public int QteEventID;							   //事件ID
		public long Effect;								   //特效记录
		public float Time;								   //影响时间
		public int Type;								   //事件类型 ，表示事件造成的结果  2 ： 加速 3：减速；
		public string LeftTips;							   //左按钮表现
		public string RightTips;						   //右按钮表现
		public Vector3 OffsetPos;
		public Vector3 OffsetRotation;
		public float Power;								   //事件作用力度
	}
