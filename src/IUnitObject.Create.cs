/*
 * Part of a unit class that loads the unit's character model from its server data object and keeps
 * cached copies of PK, team, guild and camp values in step with that object. CreateObject reads
 * the first properties and builds a resource path from the unit's subtype, transformation and
 * fashion. It then registers property-change handlers and either takes the model from the pool or
 * requests an asset load, whose callback instantiates the prefab and passes it to
 * InstantiateComplete. The remaining methods send speech bubbles and emoji to whichever HUD type
 * fits the unit, and a countdown driven by Time.deltaTime hides timed speech.
 */
using UnityEngine;
using System;
using System.Linq;
using SysUtils;
using BrilaNo.Interface;
using XLua;

	public partial class IUnitObject : MonoBehaviour
	{
		/// <summary>
		/// CreateObject sets this to whether the Dead property equals 1; none of the handlers
		/// registered there updates it afterwards.
		/// </summary>
		private bool mIsDead;


		int pkModel ;
		/// <summary>
		/// This property and the PK, team and guild properties after it have private setters; the
		/// matching On...Change handler fills each one from DataObject.
		/// </summary>
		public int PKModel
		{
			get { return pkModel ; } 
			private set { pkModel = value; }
		}

		long pkOpponent ;
		public long PKOpponent
		{
			get { return pkOpponent ; }
			private set { pkOpponent = value; }
		}
        long rGuid;
        /// <summary>
        /// The property-change handler writes this; CreateObject stores its first read in the
        /// separate mRGuid field.
        /// </summary>
        public long RGuid
        {
            get { return rGuid; }
            private set { rGuid = value; }
        }

        int force;
        public int Force
        {
            get { return force; }
            private set { force = value; }
        }

        int teamProtect;
        public int TeamProtect
        {
            get { return teamProtect; }
            private set { teamProtect = value; }
        }

        int teamID;
        public int TeamID
        {
            get { return teamID; }
            private set { teamID = value; }
        }

        int guildProtect;
        public int GuildProtect
        {
            get { return guildProtect; }
            private set { guildProtect = value; }
        }

        long guildGuid;
        public long GuildGuid
        {
            get { return guildGuid; }
            private set { guildGuid = value; }
        }

        int pKStatus;
        public int PKStatus
        {
            get { return pKStatus; }
            private set { pKStatus = value; }
        }

        int grayStatus;
        public int GrayStatus
        {
            get { return grayStatus; }
            private set { grayStatus = value; }
        }

        private int worldWarCamp;
		/// <summary>
		/// Unlike the properties above, these world-war values have public setters, and no handler
		/// registered in CreateObject updates them.
		/// </summary>
		public int mWorldWarCamp
		{
			get { return worldWarCamp; }
			set { worldWarCamp = value; }
		}

		private int worldWarTeamStatus;
		public int mWorldWarTeamStatus
		{
			get { return worldWarTeamStatus; }
			set { worldWarTeamStatus = value; }
		}
		public bool  mChargeStatus{ get; set; }//是否处于冲锋状态
		private int worldPkFlag;
		public int mWorldPkFlag
		{
			get { return worldPkFlag; }
			set { worldPkFlag = value; }
		}

        /// <summary>
        /// Reads and writes mLookAtTransform directly.
        /// </summary>
        public UnityEngine.Transform LookAtPoint 
		{
			set { mLookAtTransform = value; }
			get { return mLookAtTransform; }
		}

		






		
		


		public virtual void CreateObject()
		{
			// With no data object nothing is set up: no model, no handlers, no will info.
			if(this.DataObject == null)
				return;

			this.ObjectID = Ident.ToString();
			
			Job = DataObject.QueryPropInt("Job");
			SelfVisible = true;

			CanMoveHeight = (float)GameTools.FloatParse(GameData.GetGameData("WalkStep"));
			if(this is RoleObject)
			{
				Sex = DataObject.QueryPropInt("Sex");
			}

			string resource = DataObject.QueryPropString("Resource");
            mRGuid = DataObject.QueryPropInt64("RGuid");
            mIsDead = DataObject.QueryPropInt("Dead") == 1;
			// If the resource matches the current ModelId, the method returns before it registers
			// handlers, loads a model or calls SetWillInfo. For example, a second call with the
			// same resource does nothing past this point.
			if(resource == ModelId)
				return;

			ModelId = resource;

			// Must run after ModelId is assigned, because SetIsArrow reads ModelId.
			SetIsArrow();

			// An empty resource still clears ModelId to empty, but no handlers are registered and
			// nothing is loaded.
			if(string.IsNullOrEmpty(resource))
				return ;

			string npcResPath = string.Empty;
            string modelid = resource;
            // A positive transformation id replaces the model id with its decimal text, so 5 gives
            // "5". It is also passed to GetModelLoadPath as InChangeModel, which makes that method
            // ignore fashion.
            long TransfigurationModel = DataObject.QueryPropInt64("TransfigurationModel");
            if (TransfigurationModel > 0)
                modelid = TransfigurationModel.ToString();
            // Roles and players get a fashion-aware path. NPC-like types get a prefix chosen by
            // subtype or Script. Any other type leaves npcResPath empty.
            if (this is RoleObject || this is PlayerObject)
            {
                npcResPath = GetModelLoadPath(modelid, TransfigurationModel > 0);
            }
            else if (this is NpcObject || this is OcclusionAttackingNpcObject || this is LocalUnitObject)
            {
               // The partner check comes first, so a partner NPC uses the partner path whatever
               // its Script is.
               if(this is PartnerNpcObject)
                {
                    npcResPath = GameTools.StringBuilder(ResourcesDefine.mCharacterPartnerPath , modelid);
                }
                else if(Script == "StatueNpc")
                {
                    npcResPath = GameTools.StringBuilder(ResourcesDefine.mCharacterRolePath , modelid);
                }
                else
                {
                    npcResPath = GameTools.StringBuilder(ResourcesDefine.mCharacterNpcPath , modelid);
                }
            }

            RegistPropChange("GroupPKCamp" ,  new OnPropChange(OnGroupPKCampChange) ,true);
            RegistPropChange("TeamPKCamp" , new OnPropChange(OnTeamPKCampChange), true);

			RegistPropChange("PKModel", new OnPropChange(OnPKModelChange), true);
			RegistPropChange("PKOpponent", new OnPropChange(OnPKOpponentChange), true);

			RegistPropChange("RGuid", new OnPropChange(OnRGuidChange), true);
			RegistPropChange("Force", new OnPropChange(OnForceChange), true);
			RegistPropChange("TeamProtect", new OnPropChange(OnTeamProtectChange), true);
			RegistPropChange("TeamID", new OnPropChange(OnTeamIDChange), true);
			RegistPropChange("GuildProtect", new OnPropChange(OnGuildProtectChange), true);
			RegistPropChange("GuildGuid", new OnPropChange(OnGuildGuidChange), true);
			RegistPropChange("PKStatus", new OnPropChange(OnPKStatusChange), true);
			RegistPropChange("GrayStatus", new OnPropChange(OnGrayStatusChange), true);
            RegistPropChange("SFCamp", new OnPropChange(OnChangeSFCamp), true);

			// On a pool hit the instance is reused at once, and a unit destroyed in the meantime
			// is skipped. Instances carrying NcResume have their effects resumed before use.
			if(PoolManager.Instance.InPool(npcResPath))
            {
                if(IsDestroyed)
                    return;

				GameObject go = PoolManager.Instance.GetPool(npcResPath);

				if(go.GetComponent<NcResume>() != null)
					GameTools.ResumeEffect(go.transform);
				
				InstantiateComplete(go);
            }
			else if (GlobalData.LoadSync)
            {
                // Every branch makes the same LoadAsset call. The path goes in as the callback
                // argument, and LoadModelComplete uses it to name the instance.
                if (this is NpcObject)
                {
                    IResManager.Instance.LoadAsset(npcResPath, LoadModelComplete, npcResPath, ".prefab", true);
                }
                else
                {
                    IResManager.Instance.LoadAsset(npcResPath, LoadModelComplete, npcResPath, ".prefab", true);
                }
            }
            else
			{
                IResManager.Instance.LoadAsset(npcResPath, LoadModelComplete, npcResPath, ".prefab", true);
			}

			// This runs right after the load is requested, so it can come before the model has
			// finished loading.
			SetWillInfo(DataObject.QueryPropInt("WillRecoverTime"));
        }

		private void OnChangeSFCamp(string propName)
        {
            // This is the only handler here that checks DataObject for null before reading it.
            if (this.DataObject != null)
                mSFCamp = DataObject.QueryPropInt("SFCamp");
        }

		public void OnGroupPKCampChange(string propName)
        {
            GroupPKCamp = DataObject.QueryPropInt("GroupPKCamp");
        }
		public void OnTeamPKCampChange(string propName)
		{
			TeamPKCamp = DataObject.QueryPropInt("TeamPKCamp");
		}
		
		public void OnPKModelChange(string propName)
		{
			PKModel = DataObject.QueryPropInt("PKModel");
		}
		
		public void OnPKOpponentChange(string propName)
		{
			PKOpponent = DataObject.QueryPropInt64("PKOpponent");
		}

		public void OnRGuidChange(string propName)
		{
			RGuid = DataObject.QueryPropInt64("RGuid");
		}
		
		public void OnForceChange(string propName)
		{
			Force = DataObject.QueryPropInt("Force");
		}
		
		public void OnTeamProtectChange(string propName)
		{
			TeamProtect = DataObject.QueryPropInt("TeamProtect");
		}

		public void OnTeamIDChange(string propName)
		{
			TeamID = DataObject.QueryPropInt("TeamID");
		}


		public void OnGuildProtectChange(string propName)
		{
			GuildProtect = DataObject.QueryPropInt("GuildProtect");
		}

		public void OnGuildGuidChange(string propName)
		{
			GuildGuid = DataObject.QueryPropInt64("GuildGuid");
		}


		/// <summary>
		/// After the value is cached, player units refresh their HUD. If the HUD is not there yet,
		/// the handler retries itself 0.5 seconds later under the timer name "updateHUD". Once the
		/// HUD is found, it removes any pending retry.
		/// </summary>
		public void OnPKStatusChange(string propName)
		{
			PKStatus = DataObject.QueryPropInt("PKStatus");
			if(IsPlayer == false)
				return;

			HUDRole hud = (HUDRole)HUDManager.Instance.GetHUDByOwner(this.Transform);
			if(hud != null)
			{
				hud.UpdateInfomation();
				TimerManager.Instance.RemoveTimer("updateHUD", false) ;
			}
			else
			{
				TimerManager.Instance.AddOnceTimer("updateHUD", 0.5f , (args)=>
				{
					OnPKStatusChange(propName);
				}, null );
			}
		}

		public void OnGrayStatusChange(string propName)
		{

			this.GrayStatus = DataObject.QueryPropInt("GrayStatus");
        }

		/// <summary>
		/// UpdateFashionID runs first so that mFashionID is current. A resource containing the
		/// arrow flag switches to the arrow prefix. For example, fashion id 3 whose item has
		/// ModelID "X" yields prefix + "X". A transformed model, a zero fashion id or a missing
		/// fashion item falls back to prefix + modelResource.
		/// </summary>
		private string GetModelLoadPath(string modelResource, bool InChangeModel)
        {
            UpdateFashionID();
            int nFashionID = mFashionID;
            string npcResPath = string.Empty;
            bool isArrow = modelResource.Contains(ResourcesDefine.mArrowFlag);
            string prePath = ResourcesDefine.mCharacterRolePath;
            if(isArrow)
                prePath = ResourcesDefine.mCharacterRoleArrowPath;

            if(InChangeModel)
                nFashionID = 0;

            if (nFashionID > 0)
            {
                FashionItem info = FashionData.GetFashionItem(nFashionID);
                if (info != null)
                {
                    npcResPath = GameTools.StringBuilder(prePath, info.ModelID);
                }
                else
                {
                    npcResPath = GameTools.StringBuilder(prePath, modelResource);
                }
            }
            else
            {
                npcResPath = GameTools.StringBuilder(prePath, modelResource);//没有取到则还原回去
            }
            return npcResPath;
        }

		/// <summary>
		/// A load that finishes after the unit is destroyed, or that returns null, is dropped
		/// without instantiating anything. The callback argument is the path string passed to
		/// LoadAsset.
		/// </summary>
		private void LoadModelComplete(UnityEngine.Object o , object obj)
		{
			if(this.IsDestroyed)
				return;
			
			if(o == null)
				return;

			string path = (string)obj;
			GameObject prefabInstance = UnityEngine.Object.Instantiate(o) as GameObject;
            prefabInstance.name = path;
			this.InstantiateComplete(prefabInstance);
        }

		/// <summary>
		/// This sets mIsArrow to true for one model id only and never clears it.
		/// </summary>
		protected void SetIsArrow()
		{
			if(this.ModelId == "10010002")
			{
				this.mIsArrow = true;
			}
		}

		public float JumpStep1Speed { get;set;}
		public float JumpStep1SpeedAdd { get;set;}
		public float JumpStep2Speed { get;set;}
		public float JumpStep2SpeedAdd { get;set;}

		public float JumpSpeed { get;set;}
		public float JumpSpeedAdd { get;set;}

		/// <summary>
		/// An unknown talk id is ignored. The entry's LastTime becomes the display duration, so the
		/// bubble closes by itself when that duration is positive.
		/// </summary>
		public void SetSpeak(int id)
		{
			TalkContentData data = TextData.GetTalkContentData(id);
			if(data == null)
				return ;

			this.ShowSpeakUI(true , data.GetText() , data.LastTime);
		}
		
        //切换 对手 头像
        public void ChangeAdversaryIma()
        {
            // Only player units forward this to the HUDRole component.
            if (this is PlayerObject)
            {
                HUDRole tmpHUDRole = HudComponent as HUDRole;
                tmpHUDRole.ChangeAdversaryIma();
            }
        }

        public void RemoveAdversatyIma()
        {
            if (this is PlayerObject)
            {
                HUDRole tmpHUDRole = HudComponent as HUDRole;
                tmpHUDRole.RemoveAdversaryIma();
            }
        }

        /// <summary>
        /// Roles go to HUDRole. NPCs are routed by Script: NormalNpc with NpcType 9 falls through
        /// to the HUDNpc branch, and GuideNpc uses HUDRole. The auto-close countdown starts only
        /// when the bubble is shown with a positive duration.
        /// </summary>
        public void ShowSpeakUI(bool show , string content = null, float duringtime = -1)
        {
			mShowSpeakUI = show;
            if (this is RoleObject)
            {
                HUDRole tmphudrole = HudComponent as HUDRole;
                tmphudrole.ShowSpeakUI(show, content);
            }
            else if (this is NpcObject)
            {
                NpcObject npctrans = this as NpcObject;
                if (npctrans == null || npctrans.DataObject == null)
                    return;

                string script = npctrans.Script;
                if( (script == "NormalNpc" && npctrans.NpcType != 9) ||
                    script == "SkillNpc" ||
                    script == "BonfireAffectNpc" ||
                    script == "ShadowNpc")
                {
                    HUDMonster tmpMonsterHUD = HudComponent as HUDMonster;
                    if(tmpMonsterHUD != null)
                    {
                        tmpMonsterHUD.ShowSpeakUI(show,content);
                    }
                }
                else if (script == "GuideNpc")
                {
                    HUDRole tmphudrole = HudComponent as HUDRole;
                    if (tmphudrole != null)
                    {
                        tmphudrole.ShowSpeakUI(show, content);
                    }
                }
                else
                {
                    HUDNpc tmphudnpc = HudComponent as HUDNpc;
                    if (tmphudnpc != null)
                    {
                        tmphudnpc.ShowSpeakUI(show, content);
                    }
                }
            }

			if(show && duringtime > 0)
			{
				mStartCloseSpeakUI = true;
				mShowSpeakLeftTime = duringtime;
			}
		}

        /// <summary>
        /// The countdown subtracts Time.deltaTime on each call, so a 3-second duration at 60 calls
        /// per second lasts about 180 calls. The flag is cleared before hiding, and -1 is passed so
        /// the hide call does not start a new countdown.
        /// </summary>
        private void OnShowSpeakUITimer()
		{
			if(mStartCloseSpeakUI)
			{
			    mShowSpeakLeftTime -= Time.deltaTime ;
				if(mShowSpeakLeftTime < 0)
				{
                    mStartCloseSpeakUI = false;
                    ShowSpeakUI(false, string.Empty, -1);
				}
			}
		}

        /// <summary>
        /// Unlike ShowSpeakUI, any NormalNpc uses the monster HUD whatever its NpcType, and every
        /// other NPC script goes to HUDNpc.
        /// </summary>
        public void ShowEmoji(bool show, string content)
        {
            if (this is RoleObject)
            {
                HUDRole tmphudrole = HudComponent as HUDRole;
                tmphudrole.ShowEmoji(show, content);
            }
            else if (this is NpcObject)
            {
                NpcObject npctrans = this as NpcObject;
                if (npctrans == null || npctrans.DataObject == null)
                    return;

                if (npctrans.Script == "NormalNpc")
                {
                    HUDMonster tmpMonsterHUD = HudComponent as HUDMonster;
                    if(tmpMonsterHUD != null)
                        tmpMonsterHUD.ShowEmoji(show, content);
                }
                else
                {
                    HUDNpc tmphudnpc = HudComponent as HUDNpc;
                    if (tmphudnpc != null)
                    {
                        tmphudnpc.ShowEmoji(show, content);
                    }
                }
            }
        }
    }
