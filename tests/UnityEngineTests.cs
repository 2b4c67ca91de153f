using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static world (objects, frame loop, time); tests/TestSetup.cs runs tests one at a time.
[Collection("Engine")]
public class UnityEngineTests
{
    static readonly List<string> log = new List<string>();

    class Recorder : MonoBehaviour
    {
        void Awake() { log.Add("Awake"); }
        void OnEnable() { log.Add("OnEnable"); }
        void Start() { log.Add("Start"); StartCoroutine(Wait()); }
        void Update() { log.Add("Update"); }
        void LateUpdate() { log.Add("LateUpdate"); }
        void OnDisable() { log.Add("OnDisable"); }
        void OnDestroy() { log.Add("OnDestroy"); }
        IEnumerator Wait()
        {
            log.Add("co-begin");
            yield return Nested();
            yield return new WaitForSeconds(0.09f);
            log.Add("co-end@" + Time.frameCount);
        }
        IEnumerator Nested() { log.Add("nested"); yield return null; }
    }

    class Holder : MonoBehaviour
    {
        public int count;
        [SerializeField] string label;
        public Transform target;
        public List<int> values = new List<int>();
        int hidden;
        bool awoke;
        void Awake() { awoke = true; }
        public void Set(string l, int h) { label = l; hidden = h; }
        public string Label { get { return label; } }
        public int Hidden { get { return hidden; } }
        public bool Awoke { get { return awoke; } }
    }

    class Fetcher : MonoBehaviour
    {
        public string url;
        public UnityWebRequest request;
        public int doneFrame = -1;
        IEnumerator Start()
        {
            request = UnityWebRequest.Get(url);
            yield return request.SendWebRequest();
            doneFrame = Time.frameCount;
        }
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-4f, "expected " + expected.ToString("F4") + " got " + actual.ToString("F4"));
    }

    [Fact]
    public void MessagesCoroutinesAndDestroyFollowTheFrameOrder()
    {
        EngineLoop.Reset();
        log.Clear();
        var go = new GameObject("recorder");
        go.AddComponent<Recorder>();
        for (int i = 0; i < 5; i++) EngineLoop.Tick();
        UnityEngine.Object.Destroy(go);
        Assert.False(go == null);
        EngineLoop.Tick();
        Assert.True(go == null);
        Assert.Equal(new[] {
            "Awake", "OnEnable", "Start", "co-begin", "nested", "Update", "LateUpdate",
            "Update", "LateUpdate",                      // frame 2 (t = 0.067): the nested one ends, the wait begins
            "Update", "LateUpdate",                      // frames 3 and 4: t < 0.067 + 0.09
            "Update", "LateUpdate",
            "Update", "co-end@5", "LateUpdate",
            "Update", "LateUpdate", "OnDisable", "OnDestroy" }, log);
    }

    [Fact]
    public void InstantiateCopiesTheHierarchyAndRepointsReferences()
    {
        EngineLoop.Reset();
        var root = new GameObject("root");
        var child = new GameObject("child");
        child.transform.SetParent(root.transform, false);
        child.transform.localPosition = new Vector3(1, 2, 3);
        var h = root.AddComponent<Holder>();
        h.count = 5; h.target = child.transform; h.values.Add(7); h.Set("x", 9);

        GameObject copy = UnityEngine.Object.Instantiate(root, new Vector3(0, 10, 0), Quaternion.identity);
        Assert.Equal("root(Clone)", copy.name);
        Transform copyChild = copy.transform.Find("child");
        Assert.NotNull(copyChild);
        Assert.NotSame(child.transform, copyChild);
        Near(new Vector3(1, 12, 3), copyChild.position);
        var h2 = copy.GetComponent<Holder>();
        Assert.Equal(5, h2.count);
        Assert.Equal("x", h2.Label);
        Assert.Equal(0, h2.Hidden);                // not serialized: not copied
        Assert.Same(copyChild, h2.target);         // a reference into the hierarchy points at the copy
        Assert.NotSame(h.values, h2.values);
        Assert.Equal(new[] { 7 }, h2.values);
        Assert.True(h2.Awoke);
        Assert.Same(copy, GameObject.Find("root(Clone)"));
    }

    [Fact]
    public void WorldAndLocalTransformsAgree()
    {
        EngineLoop.Reset();
        var parent = new GameObject("p").transform;
        parent.position = new Vector3(10, 0, 0);
        parent.rotation = Quaternion.Euler(0, 90, 0);
        parent.localScale = new Vector3(2, 2, 2);
        var child = new GameObject("c").transform;
        child.SetParent(parent, false);
        child.localPosition = new Vector3(1, 0, 0);

        Near(new Vector3(10, 0, -2), child.position);
        Near(new Vector3(1, 0, 0), child.forward);
        Near(new Vector3(1, 0, 0), parent.InverseTransformPoint(child.position));

        child.position = new Vector3(10, 4, 0);
        Near(new Vector3(0, 2, 0), child.localPosition);

        child.SetParent(null, true);
        Near(new Vector3(10, 4, 0), child.position);
        Near(new Vector3(2, 2, 2), child.localScale);
        Assert.Equal(90f, child.eulerAngles.y, 3);
    }

    // Runs body with the engine's paths under a fresh temporary root, then puts the default root back.
    static void WithTempRoot(Action<string> body)
    {
        string root = Path.Combine(Path.GetTempPath(), "engine-root-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "assets", "Resources"));
        EngineLoop.SetRoot(root);
        try { body(root); }
        finally { EngineLoop.SetRoot(null); Directory.Delete(root, true); }
    }

    [Fact]
    public void PlayerPrefsSurviveARestartOnlyWhenSaved()
    {
        WithTempRoot(root =>
        {
            PlayerPrefs.SetInt("k", 42);
            PlayerPrefs.SetString("s", "a\tb\nc");
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("k", 7);
            EngineLoop.Reset();
            Assert.True(File.Exists(Path.Combine(root, "assets", "Persistent", "PlayerPrefs.txt")));
            Assert.Equal(42, PlayerPrefs.GetInt("k"));
            Assert.Equal("a\tb\nc", PlayerPrefs.GetString("s"));
        });
    }

    [Fact]
    public void ResourcesLoadReadsTextFilesInExtensionOrder()
    {
        WithTempRoot(root =>
        {
            string dir = Path.Combine(root, "assets", "Resources", "Local", "en");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "InitString.json"), "{}");
            File.WriteAllBytes(Path.Combine(dir, "InitString.txt"), new byte[] { 0xEF, 0xBB, 0xBF, (byte)'h', (byte)'i' });
            var t = Resources.Load("Local/en/InitString") as TextAsset;
            Assert.NotNull(t);
            Assert.Equal("InitString", t.name);
            Assert.Equal("hi", t.text);
            Assert.Equal(5, t.bytes.Length);
            Assert.Null(Resources.Load<TextAsset>("Local/en/Missing"));
        });
    }

    [Fact]
    public void WebRequestOverFileCompletesOnALaterFrame()
    {
        EngineLoop.Reset();
        string path = Path.Combine(Path.GetTempPath(), "uwr-" + Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllText(path, "payload");
        try
        {
            var go = new GameObject("fetch");
            go.SetActive(false);
            var ok = go.AddComponent<Fetcher>();
            ok.url = "file://" + path;
            var missing = go.AddComponent<Fetcher>();
            missing.url = "file://" + path + ".none";
            go.SetActive(true);
            for (int i = 0; i < 500 && (ok.doneFrame < 0 || missing.doneFrame < 0); i++) { EngineLoop.Tick(); Thread.Sleep(1); }
            Assert.True(ok.doneFrame > 1);
            Assert.Equal("payload", ok.request.downloadHandler.text);
            Assert.Equal(200, ok.request.responseCode);
            Assert.False(ok.request.isNetworkError);
            Assert.True(missing.request.isNetworkError);
            Assert.NotNull(missing.request.error);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void LoadingASceneKeepsOnlyDontDestroyOnLoadObjects()
    {
        EngineLoop.Reset();
        var kept = new GameObject("kept");
        var keptChild = new GameObject("child");
        keptChild.transform.SetParent(kept.transform);
        UnityEngine.Object.DontDestroyOnLoad(kept);
        var dropped = new GameObject("dropped");
        var loaded = new List<string>();
        UnityEngine.Events.UnityAction<Scene, LoadSceneMode> onLoaded = (s, m) => loaded.Add(s.name);
        SceneManager.sceneLoaded += onLoaded;
        try
        {
            AsyncOperation op = SceneManager.LoadSceneAsync("Next");
            Assert.False(dropped == null);                  // nothing happens before the next frame
            EngineLoop.Tick();
            Assert.True(dropped == null);
            Assert.False(kept == null);
            Assert.False(keptChild == null);
            Assert.Equal(new[] { "Next" }, loaded);
            Assert.Equal("Next", SceneManager.GetActiveScene().name);
            EngineLoop.Tick();
            Assert.True(op.isDone);
        }
        finally { SceneManager.sceneLoaded -= onLoaded; }
    }
}
