/*
 * Drives a day/night lighting blend and a snow blend toward targets sent in server custom
 * messages, switches rain on or off, and spawns or removes named weather-effect objects. Init
 * registers two message handlers and binds the role's Level property, and OnDestroy unregisters
 * the handlers. The day/night handler either sets a target for a gradual fade or snaps the blend
 * through SetDayNight. OnUpdate then steps both fades by Time.deltaTime under one static lock.
 * While the role is below the day-and-night unlock level, the fades force day and no snow, and the
 * weather handler falls back to a local weather value.
 */
using SysUtils;
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using System.Diagnostics;
using XLua;
using BrilaNo.Interface;

[Hotfix]
[LuaCallCSharp]
public class WeatherManager : MonoBehaviour {
    /// <summary>
    /// Set in Awake, so it is null until a WeatherManager has awoken, and a later instance's Awake
    /// replaces it.
    /// </summary>
    private static WeatherManager _Instance = null;
    public static WeatherManager Instance {
        get {
            return _Instance;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DayNight mDayNight = null;
    /// <summary>
    /// 昼夜光影脚本
    /// </summary>
    public DayNight DayNight {
        get {
            return mDayNight;
        }
        set {
            mDayNight = value;
        }
    }

    /// <summary>
    /// The fade target for DayNightChange: day means the blend heads to 0 and night means it heads
    /// to 1.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DayNightType mDayNightType = DayNightType.DayNightType_Day;
    /// <summary>
    /// 昼夜类型
    /// </summary>
    public DayNightType eDayNightType {
        get {
            return mDayNightType;
        }
        set {
            mDayNightType = value;
        }
    }

    /// <summary>
    /// Written by on_weather_change and forced to none by SnowChange while locked;
    /// SnowWeatherChange reads it to pick the snow blend's target.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private WEATHER_TYPE mWeatherType = WEATHER_TYPE.WEATHER_TYPE_NONE;

    public WEATHER_TYPE WeatherType {
        get {
            return mWeatherType;
        }
        private set {
            mWeatherType = value;
        }
    }

    /// <summary>
    /// 天气特效缓存
    /// </summary>
    static Dictionary<string, GameObject> mWeatherEffectDic = new Dictionary<string, GameObject>();
    /// <summary>
    /// 昼夜化间隔时间
    /// </summary>
    float mDuringTime = 0f;

    /// <summary>
    /// 昼夜化时间
    /// </summary>
    float dayNightDuring = 0f;

    void Awake()
    { 
        _Instance = this;
    }

    /// <summary>
    /// Must be called explicitly after Awake, because handler registration happens here and not in
    /// Awake; OnDestroy removes the same two handlers.
    /// </summary>
    public void Init()
    {
        eDayNightType = DayNightType.DayNightType_Day;
        CustomSystem.RegistCustomCallback(365, on_daynight_change);
        CustomSystem.RegistCustomCallback(366, on_weather_change);
        
        RoleSafeCallbackManager.Instance.BandProp("Level",OnLevelChange,false);
    }

    void OnDestroy()
    {
        CustomSystem.UnRegistCustomCallback(365, on_daynight_change);
        CustomSystem.UnRegistCustomCallback(366, on_weather_change);
    }

    /// <summary>
    /// 等级改变
    /// </summary>
    public void OnLevelChange(IGameSceneObj obj)
    {
        // Each change of the role's Level sends custom commands 363 and 482, each with argument 0.
        GameCommand.SendCustom(363, 0);
        GameCommand.SendCustom(482, 0);
    }

    /// <summary>
    /// 改变昼夜化
    /// </summary>
    /// <param name="args"></param>
    public void on_daynight_change(VarList args)
    {
        // Index 2 selects the action; only 2 is handled, and any other value is ignored.
        int type = args.GetInt(2);

        if (type == 2)
        {
            int daynighttype = args.GetInt(3);

            // The fade length is re-read from game data on every message; the fade methods use 1
            // second instead when it parses to zero or less.
            mDuringTime = GameTools.FloatParse(GameData.GetGameData("DayNightDuringTime"));

            int change = args.GetInt(4);

            // A change of 1 starts a gradual fade that OnUpdate advances; any other value snaps
            // the blend at once through SetDayNight.
            if (change == 1)
            {
                UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

                // In the gradual branch, a missing unlock entry, role or role data, or a level
                // below the unlock level, leaves the current target and timer untouched.
                if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
                {
                    return;
                }

                int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                if (roleLv < data1.level)
                {
                    return;
                }

                GameDefine.SceneInfo Scene = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
                // A scene with a positive dayOrNight always overrides the server's type, so such a
                // scene stays in its fixed phase.
                if (Scene != null && Scene.dayOrNight > 0)
                {
                    daynighttype = Scene.dayOrNight;
                }

                // Restarting the timer makes ChangeDayNight lerp from the opposite extreme. For
                // example, with a 2 s duration and 0.5 s frames, a new night target gives blend
                // 0.25, 0.5, 0.75, 1.
                dayNightDuring = 0f;
                eDayNightType = (DayNightType)daynighttype;
            }
            else
            {
                SetDayNight((DayNightType)daynighttype);
            }
        }
    }

    /// <summary>
    /// 改变天气
    /// </summary>
    /// <param name="args"></param>
    public void on_weather_change(VarList args)
    {
        // Type 0 sets the weather and rain state; type 1 creates or removes an effect object;
        // other values do nothing.
        int type = args.GetInt(2);

        switch (type)
        {
            case 0://设置天气
                {
                    int weather = args.GetInt(3);

                    // Index 6 holds the weather used while the role is locked out, and index 7
                    // decides whether snow fades in (non-zero) or appears at full strength (0).
                    int localWeather= args.GetInt(6);

                    int change = args.GetInt(7);

                    UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

                    if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
                    {
                        weather = localWeather;
                    }
                    else
                    {
                        int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                        if (roleLv < data1.level)
                        {
                            weather = localWeather;
                        }
                    }

                    // WeatherType is downgraded to none when the scene has no rain or snow
                    // component, but the switch below still acts on the raw weather value.
                    WeatherType = (WEATHER_TYPE)weather;

                    // Resets the snow fade clock so SnowChange starts its lerp from t = 0 for the
                    // new weather.
                    snowDuring = 0f;

                    if (BoxRain.Instance == null && WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
                    {
                        WeatherType = WEATHER_TYPE.WEATHER_TYPE_NONE;
                    }
                    if (SnowEffect.Instance == null && WeatherType == WEATHER_TYPE.WEATHER_TYPE_SNOW)
                    {
                        WeatherType = WEATHER_TYPE.WEATHER_TYPE_NONE;
                    }

                    switch (weather)
                    {
                        case (int)WEATHER_TYPE.WEATHER_TYPE_NONE://无天气
                            {
                                if (BoxRain.Instance != null)
                                {
                                    BoxRain.Instance.Enabled = false;
                                }
                                break;
                            }
                        case (int)WEATHER_TYPE.WEATHER_TYPE_RAIN://下雨
                            {
                                if (BoxRain.Instance != null)
                                {
                                    BoxRain.Instance.Enabled = true;
                                }
                                break;
                            }
                        case (int)WEATHER_TYPE.WEATHER_TYPE_SNOW://下雪
                            {
                                if (BoxRain.Instance != null)
                                {
                                    BoxRain.Instance.Enabled = false;
                                }

                                // Setting the blend straight to 1 makes SnowWeatherChange see the
                                // target already reached, so no fade runs.
                                if (SnowEffect.Instance != null && change == 0)
                                {
                                    SnowEffect.Instance.blend = 1.0f;
                                }

                                break;
                            }
					    default:
						    break;
                    }

                    //QTE中不显示下雨效果
                    if (weather != (int)WEATHER_TYPE.WEATHER_TYPE_NONE && UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.mQteType != 0)
                    {
                        GameTools.OpenOrCloseRain(false);
                    }

                    break;
                }
            case 1://显示天气特效
                {
                    // A change of 0 removes the instance named after index 4 plus "_weather";
                    // otherwise an instance is created, but only for an unlocked role.
                    int change = args.GetInt(3);
                    if (change == 0)
                    {
                        string name = args.GetString(4);
                        DestoryEffect(GameTools.StringBuilder(name, "_weather"));
                    }
                    else
                    {
                        UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

                        if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
                        {
                            return;
                        }
                        else
                        {
                            int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                            if (roleLv < data1.level)
                            {
                                return;
                            }
                        }

                        string effectName = args.GetString(4);

                        string position = args.GetString(5);

                        // An existing object with the instance name means the effect is already
                        // shown, so no duplicate is made.
                        GameObject weatherGo = GameObject.Find(GameTools.StringBuilder(effectName, "_weather"));

                        if (weatherGo != null)
                        {
                            return;
                        }

                        // Cache hits depend on the loaded asset's name matching effectName,
                        // because LoadEffectComplete stores entries under o.name.
                        if (mWeatherEffectDic.ContainsKey(effectName))
                        {
                            GameObject gameObjectEffect = mWeatherEffectDic[effectName];

                            // Position must be "x,y,z,yaw" with exactly four parts, or nothing is
                            // shown. For example, "1.5,0,-3,90" places the effect at (1.5, 0, -3),
                            // turned 90 degrees about Y.
                            string[] snow = position.Split(',');
                            if (snow.Length != 4)
                            {
                                return;
                            }

                            Vector3 pos = new Vector3(GameTools.FloatParse(snow[0]), GameTools.FloatParse(snow[1]), GameTools.FloatParse(snow[2]));

                            Quaternion rotate = Quaternion.Euler(new Vector3(0, GameTools.FloatParse(snow[3]), 0));

                            ShowWeatherEffect(gameObjectEffect, pos, rotate, GameTools.StringBuilder(effectName, "_weather"));
                        }
                        else
                        {
                            string path = GameTools.StringBuilder(ResourcesDefine.mCommonEffectPath, effectName);

                            // The whole VarList is passed as user data so that the load callback
                            // can re-read the name and position at indexes 4 and 5.
                            IResManager.Instance.LoadAsset(path, LoadEffectComplete, args);
                        }
                    }
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Shared by OnUpdate and SetDayNight, so a snap of the blend and a fade step do not interleave
    /// on the fade state.
    /// </summary>
    static object WeatherLockFree = new object();
    /// <summary>
    /// Steps the day/night fade, then the snow fade, each by Time.deltaTime.
    /// </summary>
    public void OnUpdate()
    {
        lock (WeatherLockFree)
        {
            DayNightChange();

            SnowWeatherChange();
        }
    }

    /// <summary>
    /// 昼夜变化
    /// </summary>
    void DayNightChange()
    {
        if (DayNight == null)
        {
            return;
        }

        // A blend of 0 is full day and 1 is full night; once the blend sits at its target, the
        // fade stops.
        if (eDayNightType == DayNightType.DayNightType_Day && Mathf.Approximately(DayNight.blend, 0.0f))
        {
            return;
        }

        if (eDayNightType == DayNightType.DayNightType_Night && Mathf.Approximately(DayNight.blend, 1.0f))
        {
            return;
        }

        // Passing true keeps ChangeDayNight from dispatching SceneLoaded on every frame of the
        // fade.
        ChangeDayNight(eDayNightType, true);
    }

    /// <summary>
    /// Seconds elapsed in the current snow fade; on_weather_change resets it to 0.
    /// </summary>
    float snowDuring = 0f;
    void SnowWeatherChange()
    {
        if (SnowEffect.Instance == null)
        {
            return;
        }

        // Snow fades out toward 0 when the weather is not snow and in toward 1 when it is, and it
        // stops at either end.
        if (WeatherType != WEATHER_TYPE.WEATHER_TYPE_SNOW && Mathf.Approximately(SnowEffect.Instance.blend, 0.0f))
        {
            return;
        }
       
        if (WeatherType == WEATHER_TYPE.WEATHER_TYPE_SNOW && Mathf.Approximately(SnowEffect.Instance.blend, 1.0f))
        {
            return;
        }

        SnowChange();
    }

    /// <summary>
    /// A null asset neither caches nor shows anything.
    /// </summary>
    public void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
        {
            return;
        }

        // Later loads with the same asset name replace the cached prefab.
        mWeatherEffectDic[o.name] = (GameObject)o;

        // obj must be the VarList given to LoadAsset in on_weather_change, or the cast fails.
        VarList args = (VarList)obj;

        string effectName = args.GetString(4);

        string position = args.GetString(5);

        string[] snow = position.Split(',');
        if (snow.Length != 4)
        {
            return;
        }

        Vector3 pos = new Vector3(GameTools.FloatParse(snow[0]), GameTools.FloatParse(snow[1]), GameTools.FloatParse(snow[2]));

        Quaternion rotate = Quaternion.Euler(new Vector3(0, GameTools.FloatParse(snow[3]), 0));

        ShowWeatherEffect((GameObject)o, pos, rotate, GameTools.StringBuilder(effectName, "_weather"));
    }

    /// <summary>
    /// Removes the first object found with that name; if there is none, nothing happens.
    /// </summary>
    public void DestoryEffect(string effect)
    {
        GameObject weatherGo = GameObject.Find(effect);

        if (weatherGo == null)
        {
            return;
        }

        GameObject.DestroyObject(weatherGo);
    }

    /// <summary>
    /// Clones the prefab rather than using it directly; the name given here is what GameObject.Find
    /// in on_weather_change and DestoryEffect looks up.
    /// </summary>
    public GameObject ShowWeatherEffect(GameObject o, Vector3 pos, Quaternion rotate, string name)
    {
        GameObject go = GameObject.Instantiate(o);
        go.transform.position = pos;
        go.transform.rotation = rotate;
        go.gameObject.name = name;
        return go;
    }

    /// <summary>
    /// 改变昼夜化
    /// </summary>
    /// <param name="type"></param>
    /// <param name="update"></param>
    void ChangeDayNight(DayNightType type, bool update)
    {
        // Does nothing without a DayNight component and a role, so the timer only advances while
        // both exist.
        if (DayNight != null && UnitObjectManager.Instance.mRoleObject != null)
        {
            UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

            if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
            {
                type = DayNightType.DayNightType_Day;
            }
            else
            {
                int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                if (roleLv < data1.level)
                {
                    type = DayNightType.DayNightType_Day;
                }
            }

            GameDefine.SceneInfo Scene = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
            if (Scene != null && Scene.dayOrNight > 0)
            {
                type = (DayNightType)Scene.dayOrNight;
            }

            // Writing the gated type back makes DayNightChange test the forced target; otherwise a
            // locked role would keep fading toward night.
            eDayNightType = type;

            // Guards the division below against a zero or negative duration.
            if (mDuringTime <= 0)
            {
                mDuringTime = 1f;
            }
            dayNightDuring += Time.deltaTime;
            switch (type)
            {
                case DayNightType.DayNightType_Day:
                    {
                        // Mathf.Lerp clamps t to 0..1. With a 4 s duration, the blend is 0.75 at 1
                        // s and 0 from 4 s onward, and at 0 DayNightChange stops calling this.
                        DayNight.blend = Mathf.Lerp(1.0f, 0.0f, dayNightDuring / mDuringTime);
                        break;
                    }
                case DayNightType.DayNightType_Night:
                    {
                        DayNight.blend = Mathf.Lerp(0.0f, 1.0f, dayNightDuring / mDuringTime);
                        break;
                    }
				default:
					break;
			}
        }

        // SceneLoaded is dispatched only for non-update calls.
        if (!update)
        {
            ClientEventManager.Instance.DispatchEvent(EventTypeEnum.SceneLoaded.ToString());
        }
    }

    void SnowChange()
    {
        if (SnowEffect.Instance != null && UnitObjectManager.Instance.mRoleObject != null)
        {
            UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

            if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
            {
                // Forcing none while locked makes an active snow blend fade back out toward 0.
                WeatherType = WEATHER_TYPE.WEATHER_TYPE_NONE;
            }
            else
            {
                int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                if (roleLv < data1.level)
                {
                    WeatherType = WEATHER_TYPE.WEATHER_TYPE_NONE;
                }
            }


            if (mDuringTime <= 0)
            {
                mDuringTime = 1f;
            }
            snowDuring += Time.deltaTime;
            if (WeatherType == WEATHER_TYPE.WEATHER_TYPE_SNOW)
            {
                // For example, with a 2 s duration and 0.4 s elapsed, the blend is 0.2; past 2 s
                // it stays clamped at 1, and SnowWeatherChange stops.
                SnowEffect.Instance.blend = Mathf.Lerp(0.0f, 1.0f, snowDuring / mDuringTime);
            }
            else
            {
                SnowEffect.Instance.blend = Mathf.Lerp(1.0f, 0.0f, snowDuring / mDuringTime);
            }
        }
    }

    /// <summary>
    /// 设置昼夜化
    /// </summary>
    /// <param name="type"></param>
    void SetDayNight(DayNightType type)
    {
        // Snaps the blend under the same lock that OnUpdate takes, applying the same unlock and
        // scene rules as the gradual path.
        lock (WeatherLockFree)
        {
            if (DayNight != null)
            {
                UnLockItemData data1 = UnLockData.GetUnLockItemDataByUnLockId((int)UnLockId.UnLockId_Day_And_Night);

                if (data1 == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
                {
                    type = DayNightType.DayNightType_Day;
                }
                else
                {
                    int roleLv = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
                    if (roleLv < data1.level)
                    {
                        type = DayNightType.DayNightType_Day;
                    }
                }

                GameDefine.SceneInfo Scene = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
                if (Scene != null && Scene.dayOrNight > 0)
                {
                    type = (DayNightType)Scene.dayOrNight;
                }

                eDayNightType = type;

                switch (type)
                {
                    case DayNightType.DayNightType_Day:
                        {
                            // The blend is set directly with no timer, so any fade in progress
                            // ends here.
                            DayNight.blend = 0;
                            break;
                        }
                    case DayNightType.DayNightType_Night:
                        {
                            DayNight.blend = 1;
                            break;
                        }
					default:
						break;
				}
            }
        }

        // Outside the lock and the DayNight check, so SceneLoaded is dispatched even when no
        // DayNight component exists.
        ClientEventManager.Instance.DispatchEvent(EventTypeEnum.SceneLoaded.ToString());
    }
}
