/*
 * Sets up the login scene and tracks a preload flag. Init clears units, views and scene checkers,
 * shows either the role login panel or the plain login panel, announces that the scene has loaded,
 * and plays the intro movie once per run. PreLoadRes and UnLoad set and clear the loaded flag that
 * ResLoaded reports.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class LoginSceneManager : MonoBehaviour
{
	/// <summary>
	/// Static, so the choice Init makes between the role login panel and the delayed plain login
	/// panel lasts across scene reloads.
	/// </summary>
	public static bool openRoleLogin = true;

	#region 预加载资源
	private bool mResLoaded;
	private static LoginSceneManager _Instance;
	public static LoginSceneManager Instance
	{
		get { return _Instance; }
	}

	void Awake()
	{
		_Instance = this;
	}

	public bool ResLoaded()
	{
		return mResLoaded;
	}

	public float PreLoadProgress()
	{
		return mPreLoadProgress;
	}

	private void OnLoginScenePreLoadComplete()
	{
		mResLoaded = true;
	}

	private void OnLoginScenePreLoadProgress(float progress)
	{
		mPreLoadProgress = progress;
	}

	private List<string> mPreLoadList;
	private float mPreLoadProgress = 0f;

	/// <summary>
	/// Marks resources as loaded at once, so ResLoaded returns true right after this call; the
	/// progress value is left unchanged.
	/// </summary>
	public void PreLoadRes()
	{
		OnLoginScenePreLoadComplete();
	}
	#endregion

	/// <summary>
	/// Static, so the intro plays at most once per run of the app, even when Init runs again on a
	/// new instance.
	/// </summary>
	private static bool playIntro = false;
	public void Init()
	{
		QualityManager.Instance.SetRenderPrec();

		UnitObjectManager.Instance.ClearAllUnit();

		GUIManager.Instance.DestroyView(ViewName.LoginPanel);
		GUIManager.Instance.DestroyView(ViewName.LoginRolePanel);
		GUIManager.Instance.DestroyView(ViewName.LoadingPanel);

		if (!GUIManager.Instance.HasView(ViewName.ItemPromptPanel))
			GUIManager.Instance.CreateView(ViewName.ItemPromptPanel);

		if(openRoleLogin)
			LoginLoaded.CreateLoginRolePanel();
		else
			GUIManager.Instance.AddDelayShowView(ViewName.LoginPanel);

		GUIManager.Instance.ResetAnimation();


		SceneFuncChecker.Instance.Clear();
		SceneFuncChecker.Instance.AddChecker(SceneMode.NormalScene, new CopyEntryChecker());
		SceneFuncChecker.Instance.AddChecker(SceneMode.NormalScene, new MultiEntryChecker());

		ClientEventManager.Instance.DispatchEvent(ClientEventDefine.SceneLoaded);

		if (!playIntro)
		{
			GUIManager.Instance.CreateViewAtBack(ViewName.MaskPanel);
			// The saved flag is false before the first play, so the first play uses CancelOnInput
			// and every later play uses Hidden.
			int control = MovieFullScreenMovieControlMode.CancelOnInput;
			if (PlayerPrefsManager.Instance.FirstPlayIntroMovie)
				control = MovieFullScreenMovieControlMode.Hidden;

			MoviePlayerManager.Instance.PlayMovie(MovieName.Intro, control);

			PlayerPrefsManager.Instance.FirstPlayIntroMovie = true;

			playIntro = true;
		}
	}

	/// <summary>
	/// The null check makes a repeated UnLoad harmless, because the list is set to null after
	/// release.
	/// </summary>
	public void UnLoad()
	{
		if (mPreLoadList != null)
		{
			IResManager.Instance.UnLoad(mPreLoadList);
			mPreLoadList.Clear();
			mPreLoadList = null;
		}

		mResLoaded = false;
	}

}
