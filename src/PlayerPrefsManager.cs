/*
 * Wraps Unity's PlayerPrefs in typed properties for login details, server choices, audio, medicine
 * shortcuts, camera and graphics options, and publishes the component through the static Instance,
 * which stays null until Awake has run. Most properties read and write one fixed key. Some build
 * their key from the current role (its RGuid or Name) or from TempAccount. Some setters also
 * update GlobalData, send a network message, change the camera or dispatch events. Graphics
 * options resolve in layers: an in-memory override set by SetAutoRender wins, then the stored key,
 * then a default from the settings row that GetSettingConf picks by GameOptions_DefaultQuality.
 */
using Naruto.ImageEffect;
using System;
using UnityEngine;
using UnityEngine.Rendering;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class PlayerPrefsManager : MonoBehaviour
{
	/// <summary>
	/// Held only in memory and never written to PlayerPrefs, so it starts as false for each new
	/// component.
	/// </summary>
	private bool mIsGoBlowRainState = false;

	public string GameOptions_High = "High";

	/// <summary>
	/// Override that GameOptions_Quality checks first; empty means no override. The
	/// GameOptions_Quality setter clears it.
	/// </summary>
	private string mAutoSceneGameOptions_Quality = string.Empty;

	/// <summary>
	/// Cache of the stored GameQuality, so later reads skip PlayerPrefs; empty means it has not
	/// been loaded yet.
	/// </summary>
	private string mGameOptions_Quality = string.Empty;

	/// <summary>
	/// SetAutoRender(true) fills this and the fields below, and SetAutoRender(false) empties them.
	/// While a field is set, its property returns it instead of the saved value. Each property's
	/// own setter clears just its override, so the saved choice takes effect at once.
	/// </summary>
	private string mAutoScenePerformCfg = string.Empty;

	private string mAutoSceneShadowPrecision = string.Empty;

	private string mAutoSceneRenderingPrecision = string.Empty;

	private string mAutoSceneEffectQuality = string.Empty;

	/// <summary>
	/// Uses -1 for no override, 1 to force anti-aliasing on and 0 to force it off.
	/// </summary>
	private int mAutoSceneAnti_Aliasing = -1;

	public static PlayerPrefsManager Instance
	{
        get
		{
            return PlayerPrefsManager._Instance;
		}
	}

    /// <summary>
    /// Registers this component as the shared Instance; if several components exist, the one whose
    /// Awake ran last wins.
    /// </summary>
    private void Awake()
    {
        PlayerPrefsManager._Instance = this;
    }

	/// <summary>
	/// Stored as 1 or 0; a missing key, or any value other than 1, reads as false.
	/// </summary>
	public bool IsFirstEnterGame
	{
        get
		{
            return PlayerPrefs.GetInt("IsFirstEnterGame", 0) == 1;
		}
        set
		{
            PlayerPrefs.SetInt("IsFirstEnterGame", (!value) ? 0 : 1);
		}
	}

	public bool AntiAddiction
	{
        get
		{
            return PlayerPrefs.GetInt("AntiAddiction", 0) == 1;
		}
        set
		{
            PlayerPrefs.SetInt("AntiAddiction", (!value) ? 0 : 1);
		}
	}

	public string Account
	{
        get
		{
            return PlayerPrefs.GetString("Account", string.Empty);
		}
        set
		{
            // Stores the key first, then mirrors the value into GlobalData.UserAccount; the getter
            // reads only PlayerPrefs and never refreshes GlobalData.
            PlayerPrefs.SetString("Account", value);
			GlobalData.UserAccount = value;
		}
	}

	public string Password
	{
        get
		{
            return PlayerPrefs.GetString("Password", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("Password", value);
		}
	}

	public string TempAccount
	{
        get
		{
            return PlayerPrefs.GetString("TempAccount", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("TempAccount", value);
		}
	}

	public string TempPassword
	{
        get
		{
            return PlayerPrefs.GetString("TempPassword", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("TempPassword", value);
		}
	}

	public string TempPrefix
	{
        get
		{
            return PlayerPrefs.GetString("TempPrefix", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("TempPrefix", value);
		}
	}

	public string TempToken
	{
        get
		{
            return PlayerPrefs.GetString("TempToken", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("TempToken", value);
		}
	}

	public bool GuideFight
	{
        get
		{
            // The key includes TempAccount, so each temporary account keeps its own flag;
            // TempAccount is read on every access.
            return PlayerPrefs.GetInt(GameTools.StringBuilder(new object[] { "GuideFight_" + this.TempAccount }), 0) == 1;
		}
        set
		{
            PlayerPrefs.SetInt(GameTools.StringBuilder(new object[] { "GuideFight_" + this.TempAccount }), (!value) ? 0 : 1);
		}
	}

	public PlayerPrefsManager.ServerInfo Server
	{
        get
		{
			// Builds a new ServerInfo on every read, so changing its fields saves nothing; assign
			// the object back through the setter. Missing keys give empty strings and 0.
			return new PlayerPrefsManager.ServerInfo
			{
				server_name = PlayerPrefs.GetString("Server_Name", string.Empty),
				server_ip = PlayerPrefs.GetString("Server_Ip", string.Empty),
				server_port = PlayerPrefs.GetInt("Server_Port", 0),
				server_id = PlayerPrefs.GetInt("Server_Id", 0)
			};
		}
        set
		{
			// Updates GlobalData before saving; server_id is turned into its decimal text, so 12
			// becomes "12".
			GlobalData.ServerId = value.server_id.ToString();
			GlobalData.ServerName = value.server_name;
			PlayerPrefs.SetString("Server_Name", value.server_name);
			PlayerPrefs.SetString("Server_Ip", value.server_ip);
			PlayerPrefs.SetInt("Server_Port", value.server_port);
			PlayerPrefs.SetInt("Server_Id", value.server_id);
		}
	}

	public PlayerPrefsManager.ServerInfo FightServer
	{
        get
		{
			// server_id is not stored for this entry, so on read it keeps the int default of 0.
			return new PlayerPrefsManager.ServerInfo
			{
				server_name = PlayerPrefs.GetString("FightServer_Name", string.Empty),
				server_ip = PlayerPrefs.GetString("FightServer_Ip", string.Empty),
				server_port = PlayerPrefs.GetInt("FightServer_Port", 0)
			};
		}
        set
		{
			PlayerPrefs.SetString("FightServer_Name", value.server_name);
			PlayerPrefs.SetString("FightServer_Ip", value.server_ip);
			PlayerPrefs.SetInt("FightServer_Port", value.server_port);
		}
	}

	public int RoleIndex
	{
        get
		{
            return PlayerPrefs.GetInt("RoleIndex", 0);
		}
        set
		{
            PlayerPrefs.SetInt("RoleIndex", value);
		}
	}

	public int Music
	{
        get
		{
            // Flags such as Music, Audio and Voice default to 1 when no key exists, and the volume
            // floats default to 1f.
            return PlayerPrefs.GetInt("Music", 1);
		}
        set
		{
            PlayerPrefs.SetInt("Music", value);
		}
	}

	public float MusicVolume
	{
        get
		{
            return PlayerPrefs.GetFloat("MusicVolume", 1f);
		}
        set
		{
            PlayerPrefs.SetFloat("MusicVolume", value);
		}
	}

	public int Audio
	{
        get
		{
            return PlayerPrefs.GetInt("Audio", 1);
		}
        set
		{
            PlayerPrefs.SetInt("Audio", value);
		}
	}

	public float AudioVolume
	{
        get
		{
            return PlayerPrefs.GetFloat("AudioVolume", 1f);
		}
        set
		{
            PlayerPrefs.SetFloat("AudioVolume", value);
		}
	}

	public int Voice
	{
        get
		{
            return PlayerPrefs.GetInt("Voice", 1);
		}
        set
		{
            PlayerPrefs.SetInt("Voice", value);
		}
	}

	public float VoiceVolume
	{
        get
		{
            return PlayerPrefs.GetFloat("VoiceVolume", 1f);
		}
        set
		{
            PlayerPrefs.SetFloat("VoiceVolume", value);
		}
	}

	public int ScreenPlayer
	{
        get
		{
            // Every read sends the stored count to the server before returning it, so reading this
            // property has a network side effect. The fallback comes from
            // GetSettingConf().ScreenPlayer, which is looked up twice.
            this.synchScreenPlayerNum(PlayerPrefs.GetInt("ScreenPlayer", this.GetSettingConf().ScreenPlayer));
            return PlayerPrefs.GetInt("ScreenPlayer", this.GetSettingConf().ScreenPlayer);
		}
        set
		{
            // The value is sent to the server before it is saved.
            this.synchScreenPlayerNum(value);
            PlayerPrefs.SetInt("ScreenPlayer", value);
		}
	}

	/// <summary>
	/// Builds a VarList holding 361, 0, 1 and then the count, in that order, and sends it with
	/// GameSender.Custom. NetManager.Instance and its GameSender must be available.
	/// </summary>
	public void synchScreenPlayerNum(int value)
	{
        SysUtils.VarList varList = new SysUtils.VarList();
        varList.AddInt(361);
        varList.AddInt(0);
        varList.AddInt(1);
        varList.AddInt(value);
        NetManager.Instance.GameSender.Custom(ref varList);
	}

	public int SetCamRainState
	{
        get
		{
            return PlayerPrefs.GetInt("SetCamRainState", 1);
		}
        set
		{
            PlayerPrefs.SetInt("SetCamRainState", value);
		}
	}

	public bool IsGoBlowRainState
	{
        get
		{
            return this.mIsGoBlowRainState;
		}
        set
		{
            this.mIsGoBlowRainState = value;
		}
	}

	public int RedMed
	{
        get
		{
            return PlayerPrefs.GetInt("RedMed", 1);
		}
        set
		{
            // Logs the new value through LogManager before saving it.
            LogManager.Instance.Log(new object[]
			{
				"RedMed:",
				value
			});
            PlayerPrefs.SetInt("RedMed", value);
		}
	}

	public int BlueMed
	{
        get
		{
            return PlayerPrefs.GetInt("BlueMed", 1);
		}
        set
		{
            LogManager.Instance.Log(new object[]
			{
				"BlueMed:",
				value
			});
            PlayerPrefs.SetInt("BlueMed", value);
		}
	}

	public string RedShortCut
	{
        get
		{
			// The key includes the RGuid of the current role, so each role on the device keeps its
			// own shortcut. A role object with a DataObject must already exist, since it is read
			// without a null check.
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            return PlayerPrefs.GetString(GameTools.StringBuilder(new object[] { "RedShort_", key }), string.Empty);
		}
        set
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            PlayerPrefs.SetString(GameTools.StringBuilder(new object[] { "RedShort_", key }), value);
		}
	}

	public string BlueShortCut
	{
        get
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            return PlayerPrefs.GetString(GameTools.StringBuilder(new object[] { "BlueShort_", key }), string.Empty);
		}
        set
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            PlayerPrefs.SetString(GameTools.StringBuilder(new object[] { "BlueShort_", key }), value);
		}
	}

	public string RedSort
	{
        get
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            return PlayerPrefs.GetString(GameTools.StringBuilder(new object[] { "RedSort_", key }), string.Empty);
		}
        set
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            PlayerPrefs.SetString(GameTools.StringBuilder(new object[] { "RedSort_", key }), value);
			// Dispatches the event after saving, so any listener that reads RedSort sees the new
			// value.
			ClientEventManager.Instance.DispatchEvent("SetRedMedicine", null);
		}
	}

	public string BlueSort
	{
        get
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            return PlayerPrefs.GetString(GameTools.StringBuilder(new object[] { "BlueSort_", key }), string.Empty);
		}
        set
		{
			long key = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
            PlayerPrefs.SetString(GameTools.StringBuilder(new object[] { "BlueSort_", key }), value);
			// Dispatches the event after saving, so any listener that reads BlueSort sees the new
			// value.
			ClientEventManager.Instance.DispatchEvent("SetBlueMedicine", null);
		}
	}

	public float RedMedUseValue
	{
        get
		{
            // Defaults to 0.6f when no value has been saved.
            return PlayerPrefs.GetFloat("RedMedUseValue", 0.6f);
		}
        set
		{
            PlayerPrefs.SetFloat("RedMedUseValue", value);
		}
	}

	public float BlueMedUseValue
	{
        get
		{
            return PlayerPrefs.GetFloat("BlueMedUseValue", 0.6f);
		}
        set
		{
            PlayerPrefs.SetFloat("BlueMedUseValue", value);
		}
	}

	public int AutomaticFollow
	{
        get
		{
            return PlayerPrefs.GetInt("AutomaticFollow", 1);
		}
        set
		{
            PlayerPrefs.SetInt("AutomaticFollow", value);
		}
	}

	public string ActivityAmmountcementOutTime
	{
        get
		{
            // Defaults to the string "0" rather than empty.
            return PlayerPrefs.GetString("ActivityAmmountcementOutTime", "0");
		}
        set
		{
            PlayerPrefs.SetString("ActivityAmmountcementOutTime", value);
		}
	}

	public string ActivityAmmountcementTodadyNoShow
	{
        get
		{
            return PlayerPrefs.GetString("ActivityAmmountcementTodadyNoShow", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("ActivityAmmountcementTodadyNoShow", value);
		}
	}

	public int AllowOthersView
	{
        get
		{
            return PlayerPrefs.GetInt("AllowOthersView", 1);
		}
        set
		{
            PlayerPrefs.SetInt("AllowOthersView", value);
		}
	}

	public bool GameOptions_CameraAnimation
	{
        get
		{
            return PlayerPrefs.GetInt("CameraAnimation", 1) == 1;
		}
        set
		{
            if (value)
			{
                PlayerPrefs.SetInt("CameraAnimation", 1);
			}
			else
			{
                PlayerPrefs.SetInt("CameraAnimation", 0);
			}
		}
	}

	public bool GameOptions_RoleNameDisplay
	{
        get
		{
            return PlayerPrefs.GetInt("RoleNameDisplay", 1) == 1;
		}
        set
		{
            PlayerPrefs.SetInt("RoleNameDisplay", (!value) ? 0 : 1);
		}
	}

	public string GameOptions_DefaultQuality
	{
        get
		{
            return PlayerPrefs.GetString("GameDefaultQuality", string.Empty);
		}
        set
		{
            // Skips the write when the stored value already equals the new one.
            if (PlayerPrefs.GetString("GameDefaultQuality", string.Empty).Equals(value))
			{
				return;
			}
            PlayerPrefs.SetString("GameDefaultQuality", value);
		}
	}

	public string GameOptions_OtherQuality
	{
        get
		{
            // Derived from EffectQuality. "High" gives "Low" when the role is in a group (mGroupID
            // > 0); otherwise it gives "Low" if OtherPlayerEffectLow is set and "Mid" if not.
            // "Mid" and any other value give "Low".
            string quality = this.EffectQuality;
			switch (quality)
			{
			case "High":
                if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.mGroupID > 0)
				{
					return "Low";
				}
                if (GameSceneManager.Instance.OtherPlayerEffectLow)
				{
					quality = "Low";
				}
				else
				{
					quality = "Mid";
				}
				break;
			case "Mid":
				quality = "Low";
				break;
			default:
				quality = "Low";
				break;
			}
			return quality;
		}
	}

	public string GameOptions_Quality
	{
        get
		{
			// Lookup order is the scene override, then the cache, then the saved GameQuality key.
			if (!string.IsNullOrEmpty(this.mAutoSceneGameOptions_Quality))
			{
                return this.mAutoSceneGameOptions_Quality;
			}
			if (!string.IsNullOrEmpty(this.mGameOptions_Quality))
			{
                return this.mGameOptions_Quality;
			}
			// A missing key falls back to GameOptions_DefaultQuality. If both are empty, the cache
			// stays empty and every read goes back to PlayerPrefs.
			this.mGameOptions_Quality = PlayerPrefs.GetString("GameQuality", this.GameOptions_DefaultQuality);
            return this.mGameOptions_Quality;
		}
        set
		{
			// Compares against the current effective value, including the override. If the value
			// is unchanged, it returns before clearing the override, saving, calling
			// QualityManager or sending the event.
			if (this.GameOptions_Quality.Equals(value))
			{
				return;
			}
			this.mAutoSceneGameOptions_Quality = string.Empty;
			this.mGameOptions_Quality = value;
			PlayerPrefs.SetString("GameQuality", value);
			QualityManager.Instance.SetDeviceQuality(value);
			// The change event is sent only when ClientEventManager.Instance exists.
			if (ClientEventManager.Instance != null)
			{
				ClientEventManager.Instance.DispatchEvent("GameOption_QualityChange", null);
			}
		}
	}

	public string PerformCfg
	{
        get
		{
			if (!string.IsNullOrEmpty(this.mAutoScenePerformCfg))
			{
                return this.mAutoScenePerformCfg;
			}
			// Falls back to GameOptions_Quality when no PerformCfg key exists. If that is empty
			// too, it runs TestDeviceQuality and then reads GameOptions_DefaultQuality, using
			// "High" when that is also empty.
			string @string = PlayerPrefs.GetString("PerformCfg", this.GameOptions_Quality);
			if (string.IsNullOrEmpty(@string))
			{
				QualityManager.Instance.TestDeviceQuality();
				@string = ((!string.IsNullOrEmpty(this.GameOptions_DefaultQuality)) ? this.GameOptions_DefaultQuality : "High");
			}
			return @string;
		}
        set
		{
			// Clears the override first, so the saved value is returned at once.
			this.mAutoScenePerformCfg = string.Empty;
            PlayerPrefs.SetString("PerformCfg", value);
		}
	}

	public string ShadowPrecision
	{
        get
		{
			if (!string.IsNullOrEmpty(this.mAutoSceneShadowPrecision))
			{
                return this.mAutoSceneShadowPrecision;
			}
            // With no saved key, the default comes from the settings row picked by GetSettingConf.
            return PlayerPrefs.GetString("ShadowPrecision", this.GetSettingConf().ShadowPrecision);
		}
        set
		{
			this.mAutoSceneShadowPrecision = string.Empty;
            PlayerPrefs.SetString("ShadowPrecision", value);
		}
	}

	public string RenderingPrecision
	{
        get
		{
			if (!string.IsNullOrEmpty(this.mAutoSceneRenderingPrecision))
			{
                return this.mAutoSceneRenderingPrecision;
			}
            return PlayerPrefs.GetString("RenderingPrecision", this.GetSettingConf().RenderingPrecision);
		}
        set
		{
			this.mAutoSceneRenderingPrecision = string.Empty;
            PlayerPrefs.SetString("RenderingPrecision", value);
		}
	}

	public string EffectQuality
	{
        get
		{
			if (!string.IsNullOrEmpty(this.mAutoSceneEffectQuality))
			{
                return this.mAutoSceneEffectQuality;
			}
			// Defaults to GameOptions_Quality, or "Mid" when that is empty. A stored "High" or
			// "Mid" is then lowered to "Low". For example, GameQuality "High" with no
			// EffectQuality key gives "High", which becomes "Low".
			string text = PlayerPrefs.GetString("EffectQuality", (!string.IsNullOrEmpty(this.GameOptions_Quality)) ? this.GameOptions_Quality : "Mid");
			if (text == "High" || text == "Mid")
			{
				text = "Low";
			}
			return text;
		}
        set
		{
			this.mAutoSceneEffectQuality = string.Empty;
            PlayerPrefs.SetString("EffectQuality", value);
		}
	}

	public string FakeEffectQuality
	{
        get
		{
            return PlayerPrefs.GetString("FakeEffectQuality", "Low");
		}
        set
		{
			// Clears the EffectQuality override even though it writes a different key.
			this.mAutoSceneEffectQuality = string.Empty;
            PlayerPrefs.SetString("FakeEffectQuality", value);
		}
	}

	public bool Anti_Aliasing
	{
        get
		{
            if (this.mAutoSceneAnti_Aliasing != -1)
			{
                return this.mAutoSceneAnti_Aliasing == 1;
			}
            // With no override and no saved key, the setting row's AntiAliasing flag becomes 1 or
            // 0.
            return PlayerPrefs.GetInt("Anti_Aliasing", (!this.GetSettingConf().AntiAliasing) ? 0 : 1) == 1;
		}
        set
		{
			this.mAutoSceneAnti_Aliasing = -1;
			if (value)
			{
                PlayerPrefs.SetInt("Anti_Aliasing", 1);
			}
			else
			{
                PlayerPrefs.SetInt("Anti_Aliasing", 0);
			}
		}
	}

	public bool SceneProcess
	{
        get
		{
            // Reads only the stored flag; it does not check the camera's image effect component.
            return PlayerPrefs.GetInt("SceneProcess", 0) == 1;
		}
        set
		{
			// Acts only when the main camera has an ImageEffectBehaviour. Without one, neither the
			// component nor the stored flag changes.
			ImageEffectBehaviour component = Camera.main.GetComponent<ImageEffectBehaviour>();
			if (component)
			{
				component.enabled = value;
				if (value)
				{
                    PlayerPrefs.SetInt("SceneProcess", 1);
				}
				else
				{
                    PlayerPrefs.SetInt("SceneProcess", 0);
				}
			}
		}
	}

	public string ViewField
	{
        get
		{
            return PlayerPrefs.GetString("ViewField", "High");
		}
        set
		{
            PlayerPrefs.SetString("ViewField", value);
		}
	}

	public int ViewAngle
	{
        get
		{
            // The key adds the role name directly, so a role named "Hero" uses "ViewAngleHero".
            // With no role, the key is plain "ViewAngle". The default is 3.
            return PlayerPrefs.GetInt("ViewAngle" + this.getRoleName(), 3);
		}
        set
		{
            PlayerPrefs.SetInt("ViewAngle" + this.getRoleName(), value);
		}
	}

    /// <summary>
    /// Returns string.Empty when there is no role object or no DataObject.
    /// </summary>
    private string getRoleName()
	{
		string result = string.Empty;
        if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
		{
            result = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("Name");
		}
		return result;
	}

	public void SetViewAngle()
	{
        // Maps 1 to CameraMode_25DLock, 2 to CameraMode_25 and 3 to CameraMode_3D. Any other
        // stored value leaves the camera mode unchanged.
        int viewAngle = this.ViewAngle;
		if (viewAngle != 1)
		{
			if (viewAngle != 2)
			{
				if (viewAngle == 3)
				{
					CameraManager.Instance.ChangeCameraMode(CameraMode.CameraMode_3D, true);
				}
			}
			else
			{
				CameraManager.Instance.ChangeCameraMode(CameraMode.CameraMode_25, true);
			}
		}
		else
		{
			CameraManager.Instance.ChangeCameraMode(CameraMode.CameraMode_25DLock, true);
		}
	}

	public bool FirstPlayIntroMovie
	{
        get
		{
            // Reads true while the key is missing or 0, which means the movie has not been marked
            // as played.
            return PlayerPrefs.GetInt("FirstPlayIntroMovie", 0) == 0;
		}
        set
		{
			// Setting true stores 1, so later reads give false. Setting false does nothing, so the
			// flag can only be reset with DeletePrefsKey("FirstPlayIntroMovie").
			if (value)
			{
                PlayerPrefs.SetInt("FirstPlayIntroMovie", 1);
			}
		}
	}

	public string Camera3DPlus
	{
        get
		{
            // The stored keys here are "3D+", "3D" and "2.5D", and each defaults to "None".
            return PlayerPrefs.GetString("3D+", "None");
		}
        set
		{
            PlayerPrefs.SetString("3D+", value);
		}
	}

	public string Camera3D
	{
        get
		{
            return PlayerPrefs.GetString("3D", "None");
		}
        set
		{
            PlayerPrefs.SetString("3D", value);
		}
	}

	public string Camera2Dot5
	{
        get
		{
            return PlayerPrefs.GetString("2.5D", "None");
		}
        set
		{
            PlayerPrefs.SetString("2.5D", value);
		}
	}

	public int TargetFrameRate
	{
        get
		{
            // Reading only returns the stored rate (30 by default); only the setter applies it to
            // Application.targetFrameRate.
            return PlayerPrefs.GetInt("TargetFrameRate", 30);
		}
        set
		{
			// Applies the rate to the engine before saving it.
			Application.targetFrameRate = value;
            PlayerPrefs.SetInt("TargetFrameRate", value);
		}
	}

	public bool SkillStickCancelState
	{
        get
		{
            // The stored key is "CancelStickValue", not the property name, which matters when
            // deleting it.
            return PlayerPrefs.GetInt("CancelStickValue", 0) == 1;
		}
        set
		{
            PlayerPrefs.SetInt("CancelStickValue", (!value) ? 0 : 1);
		}
	}

    /// <summary>
    /// Maps GameOptions_DefaultQuality to a settings row: "Low" gives 2, "Mid" gives 3, "High"
    /// gives 4, and any other value, including empty or null, gives 1. It feeds the defaults for
    /// ScreenPlayer, ShadowPrecision, RenderingPrecision and Anti_Aliasing.
    /// </summary>
    public SettingInfo GetSettingConf()
	{
		int ID = 1;
		string gameOptions_DefaultQuality = this.GameOptions_DefaultQuality;
		if (gameOptions_DefaultQuality != null)
		{
			if (!(gameOptions_DefaultQuality == "Low"))
			{
				if (!(gameOptions_DefaultQuality == "Mid"))
				{
					if (gameOptions_DefaultQuality == "High")
					{
						ID = 4;
					}
				}
				else
				{
					ID = 3;
				}
			}
			else
			{
				ID = 2;
			}
		}
		return SettingData.GetInfoByID(ID);
	}

	public int delegateExpKind
	{
        get
		{
            return PlayerPrefs.GetInt("delegateExpKind", 0);
		}
        set
		{
            PlayerPrefs.SetInt("delegateExpKind", value);
		}
	}

    public void SetAutoRender(bool low)
	{
		if (low)
		{
			// With default quality "High", the overrides keep rendering at "Mid" and anti-aliasing
			// on. Any other default gets rendering "Low" and anti-aliasing off. Shadow, effect and
			// perform settings become "Low" in both cases. These overrides live only in memory and
			// are never saved.
			if (this.GameOptions_DefaultQuality == "High")
			{
				this.mAutoSceneShadowPrecision = "Low";
				this.mAutoSceneRenderingPrecision = "Mid";
				this.mAutoSceneEffectQuality = "Low";
				this.mAutoSceneAnti_Aliasing = 1;
				this.mAutoScenePerformCfg = "Low";
				this.mAutoSceneEffectQuality = "Low";
			}
			else
			{
				this.mAutoSceneShadowPrecision = "Low";
				this.mAutoSceneRenderingPrecision = "Low";
				this.mAutoSceneEffectQuality = "Low";
				this.mAutoSceneAnti_Aliasing = 0;
				this.mAutoScenePerformCfg = "Low";
				this.mAutoSceneEffectQuality = "Low";
			}
			// Re-applies the device quality and render precision, then sends the change event, so
			// the new overrides take effect at once.
			QualityManager.Instance.SetDeviceQuality();
			QualityManager.Instance.SetRenderPrec();
			ClientEventManager.Instance.DispatchEvent("GameOption_QualityChange", null);
		}
		else
		{
			// Clearing every override makes each property return its saved or default value again,
			// and the same apply-and-notify steps follow.
			this.mAutoSceneShadowPrecision = string.Empty;
			this.mAutoSceneRenderingPrecision = string.Empty;
			this.mAutoSceneEffectQuality = string.Empty;
			this.mAutoSceneAnti_Aliasing = -1;
			this.mAutoScenePerformCfg = string.Empty;
			this.mAutoSceneEffectQuality = string.Empty;
			QualityManager.Instance.SetDeviceQuality();
			QualityManager.Instance.SetRenderPrec();
			ClientEventManager.Instance.DispatchEvent("GameOption_QualityChange", null);
		}
	}

    /// <summary>
    /// Removes any key by its raw name, so callers must pass the stored key strings above, such as
    /// "CancelStickValue" or "3D+", rather than property names.
    /// </summary>
    public void DeletePrefsKey(string keyName)
	{
        PlayerPrefs.DeleteKey(keyName);
	}

	public string LastAppVersion
	{
        get
		{
            return PlayerPrefs.GetString("LastAppVersion", string.Empty);
		}
        set
		{
            PlayerPrefs.SetString("LastAppVersion", value);
		}
	}

    /// <summary>
    /// Set in Awake and returned by Instance; null until Awake has run.
    /// </summary>
    private static PlayerPrefsManager _Instance = null;

	/// <summary>
	/// Plain data holder passed through Server and FightServer; only Server saves and restores
	/// server_id.
	/// </summary>
	[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
	[XLua.LuaCallCSharp(XLua.GenFlag.No)]
	public class ServerInfo
	{
		public string server_name;

		public string server_ip;

		public int server_port;

		public int server_id;
	}
}
