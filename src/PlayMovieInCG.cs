/*
 * Plays the video named by movieName on this object's VideoPlayer and keeps a child Animator in
 * step with it. Both are paused or resumed on "MovieInCGPauseEvent". The player is prepared in
 * Start. Until prepareCompleted fires, a pause event only records the wanted state, which
 * OnPrepareComplete then applies.
 */
using UnityEngine;
using UnityEngine.Video;

public class PlayMovieInCG : MonoBehaviour
{
    public string movieName;
    private VideoPlayer player;
    private bool bSetPause = false;
    private bool bMovieReady = false;

    private Animator mAction;

    void Awake()
    {
        player = GetComponent<VideoPlayer>();
        mAction = GetComponentInChildren<Animator>();

        // The listener exists from Awake until OnDestroy, so pause events can arrive before
        // preparation finishes.
        ClientEventManager.Instance.AddEventListener("MovieInCGPauseEvent", OnMoviePauseHandle);
    }

    void Start()
    {
        if (player != null)
        {
            player.url = IResManager.Instance.GetVideoPath(movieName);
            player.prepareCompleted += OnPrepareComplete;
            player.Prepare();
        }
    }

    void OnPrepareComplete(VideoPlayer source)
    {
        bMovieReady = true;
        if (player != null)
        {
            if (!bSetPause)
            {
                player.Play();

                mAction.speed = 1;
            }
            else
            {
                player.Pause();
                mAction.speed = 0;
            }
        }
    }

    void OnDestroy()
    {
        ClientEventManager.Instance.RemoveEventListener("MovieInCGPauseEvent", OnMoviePauseHandle);
        if (player != null)
        {
            player.Stop();
            player.prepareCompleted -= OnPrepareComplete;
            player = null;
        }
    }

    private void OnMoviePauseHandle(object obj)
    {
        // The payload is unboxed as a bool, so any other payload throws here.
        bSetPause = (bool)obj;
        if (bSetPause)
        {
            if (bMovieReady)
            {
                player.Pause();

                mAction.speed = 0;
            }
        }
        else
        {
            if (bMovieReady)
            {
                player.Play();

                mAction.speed = 1;
            }
        }
    }
}
