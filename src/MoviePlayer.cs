/*
 * Plays full-screen MP4 movies through Unity's Handheld API. PlayMovie maps the integer control
 * codes in MovieFullScreenMovieControlMode to Unity's enum and passes the request to PlayMovieMP4.
 * PlayMovieMP4 stores a completion callback, sets the network beat duration to -1 and starts a
 * coroutine. The coroutine plays the movie, runs the callback, starts guide AI for the battle CGs
 * and then sets the beat duration back to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MoviePlayerManager : MonoBehaviour
{
	private static MoviePlayerManager _Instance = null;
	public static MoviePlayerManager Instance
	{
		get { return _Instance; }
	}

	private MoviePlayComplete mMoviePlayComplete;

	void Awake()
	{
		_Instance = this;
	}

	public void PlayMovie(string movieName, int control = MovieFullScreenMovieControlMode.Hidden, MoviePlayComplete cb = null)
	{
		// Codes outside 0 to 3 reach the default case, so nothing plays and the callback is never
		// called.
		switch (control)
		{
			case MovieFullScreenMovieControlMode.Full:
				PlayMovieMP4(movieName, FullScreenMovieControlMode.Full, cb);
				break;
			case MovieFullScreenMovieControlMode.Minimal:
				PlayMovieMP4(movieName, FullScreenMovieControlMode.Minimal, cb);
				break;
			case MovieFullScreenMovieControlMode.CancelOnInput:
				PlayMovieMP4(movieName, FullScreenMovieControlMode.CancelOnInput, cb);
				break;
			case MovieFullScreenMovieControlMode.Hidden:
				PlayMovieMP4(movieName, FullScreenMovieControlMode.Hidden, cb);
				break;
			default:
				break;
		}
	}

	public void PlayMovieMP4(string movieName, FullScreenMovieControlMode control = FullScreenMovieControlMode.Hidden, MoviePlayComplete cb = null)
	{
		if (string.IsNullOrEmpty(movieName))
			return;

		// Only one callback is held, so a new request replaces any earlier callback that has not
		// run yet.
		mMoviePlayComplete = cb;

		if(NetManager.Instance != null) NetManager.Instance.BeatDuration = -1;

		StopCoroutine("StartPlayingMovie");
		StartCoroutine(StartPlayingMovie(movieName, control));
	}

	IEnumerator StartPlayingMovie(string movieName, FullScreenMovieControlMode control)
	{
		// A movie name "X" becomes the path "X.mp4".
		string path = GameTools.StringBuilder(movieName, ".mp4");
		Handheld.PlayFullScreenMovie(path, Color.black,
			control, GlobalData.isiPhoneX ? FullScreenMovieScalingMode.AspectFill : FullScreenMovieScalingMode.AspectFit);

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		if (mMoviePlayComplete != null)
			mMoviePlayComplete();

		// This is a substring match, so any name that contains either CG name also sends the guide
		// AI command.
		if (movieName.Contains(MovieName.CG_DurBattle)
			|| movieName.Contains(MovieName.CG_PreBattle))
		{
			GameCommand.SendGuideBeginAI();
		}

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		if (NetManager.Instance != null) NetManager.Instance.BeatDuration = 0;

		yield return null;
	}
}


/// <summary>
/// Plain int constants, so Lua callers can pass numbers; the values 0 to 3 match the cases in
/// PlayMovie.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class MovieFullScreenMovieControlMode
{
	public const int Full = 0;
	public const int Minimal = 1;
	public const int CancelOnInput = 2;
	public const int Hidden = 3;
}
