/*
 * Keeps one shared logger that callers reach through Instance. Awake records the component as the
 * instance, and Instance builds one with new if no component has woken yet.
 */
using System;

public class LogManager : UnityEngine.MonoBehaviour
{
    static LogManager _Instance;

    /// <summary>
    /// The component that Updater adds on the Launch object becomes the instance.
    /// </summary>
    void Awake()
    {
        // Each Awake overwrites the stored instance, so the last component to wake is the one
        // Instance returns.
        _Instance = this;
    }

    public static LogManager Instance
    {
        get
        {
            if (_Instance == null)
            { _Instance = new LogManager(); }
            return _Instance;
        }
    }

    public void Log(params object[] message)
    {
        
    }

    public void LogWarning(params object[] message)
    {
        
    }

    public void LogError(params object[] message)
    {
        
    }

    public void LogFight(params object[] message)
    {
        
    }

    public void LogException(Exception exception)
    {
        
    }
}
