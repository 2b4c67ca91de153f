using UnityEngine;
using UnityEngine.Video;
using XLua;

/// <summary>
/// Plays a video on its VideoPlayer: a named clip (found through IResManager) or a URL, and calls
/// playOver when it ends.
/// </summary>
[LuaCallCSharp]
public class UGUIVideoPlayer : MonoBehaviour
{
    private VideoPlayer mPlayer;
    private VoidDelegate mPlayOver;

    private VideoPlayer Player
    {
        get
        {
            if (mPlayer == null)
            {
                mPlayer = GetComponent<VideoPlayer>();
                if (mPlayer == null)
                    mPlayer = gameObject.AddComponent<VideoPlayer>();
                mPlayer.loopPointReached += OnLoopPointReached;
            }
            return mPlayer;
        }
    }

    public void SetClip(string fileName, VoidDelegate playOver = null)
    {
        mPlayOver = playOver;
        PlayUrl(IResManager.Instance.GetVideoPath(fileName));
    }

    /// <summary>
    /// The same as SetClip, for a clip shown inside a panel.
    /// </summary>
    public void SetUIClip(string fileName, VoidDelegate playOver = null)
    {
        SetClip(fileName, playOver);
    }

    public void SetURL(string url)
    {
        mPlayOver = null;
        PlayUrl(url);
    }

    private void PlayUrl(string url)
    {
        VideoPlayer player = Player;
        player.Stop();
        player.url = url;
        player.Play();
    }

    /// <summary>
    /// Ends the video now, as if it had played out.
    /// </summary>
    public void SetComplete()
    {
        Player.Stop();
        VoidDelegate playOver = mPlayOver;
        mPlayOver = null;
        if (playOver != null)
            playOver();
    }

    public void SetloopPointReached(VideoPlayer.EventHandler value, bool isLoop = false)
    {
        Player.isLooping = isLoop;
        Player.loopPointReached += value;
    }

    public void Stop()
    {
        mPlayOver = null;
        Player.Stop();
    }

    private void OnLoopPointReached(VideoPlayer source)
    {
        if (!source.isLooping)
            SetComplete();
    }
}
