/*
 * On scene wake, frees unused assets; on start, waits 0.2 seconds and then one more second before
 * sending online resource-load state 0 to the server through GameCommand.
 */
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class DefaultSceneLoaded : MonoBehaviour
{
    private void Awake()
    {
        Resources.UnloadUnusedAssets();
    }

    private void Start()
    {
        StartCoroutine(DelaySend2ServerClientReady());
    }

    private IEnumerator DelaySend2ServerClientReady()
    {
        yield return new WaitForSeconds(0.2f);
        StartCoroutine(DelaySend2ServerOnlineResState());
    }

    private IEnumerator DelaySend2ServerOnlineResState()
    {
        yield return new WaitForSeconds(1f);
        GameCommand.SendOnlineResloadState(0);
    }
}
