/// <summary>
/// Keeps pooled pointer markers for lingdang NPCs and shows up to five of them. OnStart caches the
/// root, prefab and canvas. OnShow subscribes to add, remove and reconnect events and builds
/// markers for every known NPC. OnUpdate periodically sorts the markers with DistSort and flags
/// which ones to show. OnHide unsubscribes and returns every marker to the pool, and OnDestroy
/// destroys both active and pooled markers.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class LingdangPointPanel : IView
{
	private UnityEngine.RectTransform mRectRoot;

	private UnityEngine.GameObject mPrefab;

	private System.Collections.Generic.List<DirectRenderer> mLingdangs;

	private UnityEngine.Canvas mCanvasIns;

	private System.Collections.Generic.List<DirectRenderer> mCacheRenderers;

	/// <summary>
	/// Seconds InitNpcs waits before OnUpdate starts choosing markers to show.
	/// </summary>
	private float mDelayShowTime = 5f;

	/// <summary>
	/// Time.time deadline set by InitNpcs. OnUpdate does nothing until it has passed.
	/// </summary>
	private float mEndTime;

	public LingdangPointPanel()
	{
		mLingdangs = new System.Collections.Generic.List<DirectRenderer>();
		mCacheRenderers = new System.Collections.Generic.List<DirectRenderer>();
	}

	public override void OnStart(params object[] args)
	{
		base.OnStart(args);
		mRectRoot = GetChild<UnityEngine.RectTransform>("LingdangPointer");
		mPrefab = mRectRoot.GetComponent<PrefabsCollector>().prefabs[0];
		mCanvasIns = GetComponent<UnityEngine.Canvas>();
	}

	public override void OnShow()
	{
		base.OnShow();
		ClientEventManager.Instance.AddEventListener("LingdangNpcAdded", new ObjectDelegate(OnLingdangNpcAdded));
		ClientEventManager.Instance.AddEventListener("LingdangNpcRemove", new ObjectDelegate(OnLingdangNpcRemove));
		ClientEventManager.Instance.AddEventListener("Reconnect", new ObjectDelegate(OnReconnect));
		InitNpcs();
	}

	private void OnLingdangNpcAdded(object args)
	{
		AddNpc(args as IUnitObject);
	}

	private void OnLingdangNpcRemove(object args)
	{
		RemoveNpc(args as IUnitObject);
	}

	public override void OnHide()
	{
		base.OnHide();
		ClientEventManager.Instance.RemoveEventListener("LingdangNpcAdded", new ObjectDelegate(OnLingdangNpcAdded));
		ClientEventManager.Instance.RemoveEventListener("LingdangNpcRemove", new ObjectDelegate(OnLingdangNpcRemove));
		ClientEventManager.Instance.RemoveEventListener("Reconnect", new ObjectDelegate(OnReconnect));
		// Reuses the reconnect handler to pool all active markers, so the next OnShow rebuilds
		// them through InitNpcs.
		OnReconnect(null);
	}

	private void OnReconnect(object args)
	{
		for (int i = 0, count = mLingdangs.Count; i < count; i++)
		{
			if (mLingdangs[i] != null)
			{
				AddtoCache(mLingdangs[i]);
			}
		}
		// Cleared only after the loop, so the loop's indices stay valid while it pools each
		// marker.
		mLingdangs.Clear();
	}

	private DirectRenderer CreateDirect()
	{
		DirectRenderer renderer = null;
		// Reuses the oldest pooled marker first. Only an empty pool makes a new instance, which is
		// parented under the root and parked at (-9999, -9999).
		if (mCacheRenderers.Count > 0)
		{
			renderer = mCacheRenderers[0];
			mCacheRenderers.RemoveAt(0);
			renderer.gameObject.SetActive(true);
		}
		if (renderer == null)
		{
			UnityEngine.GameObject go = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(mPrefab);
			renderer = go.AddComponent<DirectRenderer>();
			go.transform.SetParent(mRectRoot);
			go.transform.localRotation = UnityEngine.Quaternion.identity;
			go.transform.localScale = UnityEngine.Vector3.one;
			go.transform.localPosition = new UnityEngine.Vector3(-9999f, -9999f, 0f);
		}
		return renderer;
	}

	public void InitNpcs()
	{
		System.Collections.Generic.List<IUnitObject> npcs = UnitObjectManager.Instance.GetAllLingdangNpcs();
		for (int i = 0, count = npcs.Count; i < count; i++)
		{
			AddNpc(npcs[i]);
		}
		// Each show restarts the delay. Showing at time 10 means no markers are chosen before time
		// 15.
		mEndTime = UnityEngine.Time.time + mDelayShowTime;
	}

	public void AddNpc(IUnitObject unit)
	{
		DirectRenderer existing = null;
		// A unit that already has a marker is ignored, so each unit gets at most one.
		if (HasUnit(unit, out existing))
		{
			return;
		}
		DirectRenderer renderer = CreateDirect();
		renderer.SetCanvasAndRoot(mRectRoot, mCanvasIns);
		renderer.SetData(unit);
		mLingdangs.Add(renderer);
	}

	public void AddtoCache(DirectRenderer renderer)
	{
		// The Contains check keeps a renderer from being pooled twice, which would let
		// CreateDirect hand it out twice.
		if (!mCacheRenderers.Contains(renderer))
		{
			(renderer.transform as UnityEngine.RectTransform).anchoredPosition = new UnityEngine.Vector2(-9999f, -9999f);
			renderer.gameObject.SetActive(false);
			mCacheRenderers.Add(renderer);
		}
	}

	public bool HasUnit(IUnitObject unit, out DirectRenderer renderer)
	{
		if (mLingdangs.Count > 0)
		{
			for (int i = 0, count = mLingdangs.Count; i < count; i++)
			{
				// The first marker whose object is the same unit wins.
				if (mLingdangs[i].GetObject() == unit)
				{
					renderer = mLingdangs[i];
					return true;
				}
			}
		}
		renderer = null;
		return false;
	}

	public void RemoveNpc(IUnitObject unit)
	{
		DirectRenderer renderer = null;
		if (HasUnit(unit, out renderer))
		{
			// Pooled before removal. AddtoCache hides it and moves it to (-9999, -9999).
			AddtoCache(renderer);
			mLingdangs.Remove(renderer);
		}
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		if (mEndTime >= UnityEngine.Time.time)
		{
			return;
		}
		// Throttles sorting and selection to every tenth frame.
		if (UnityEngine.Time.frameCount % 10 != 0)
		{
			return;
		}
		if (mLingdangs.Count > 1)
		{
			mLingdangs.Sort(new DistSort());
		}
		for (int i = 0, count = mLingdangs.Count; i < count; i++)
		{
			// Only the first five sorted markers can be shown, and only if off-screen or occluded.
			// A visible on-screen marker at index 2 gets false and does not pass its slot to index
			// 5.
			if (i < 5)
			{
				if (!mLingdangs[i].InCamera() || (mLingdangs[i].InCamera() && mLingdangs[i].IsBehindCollision()))
				{
					mLingdangs[i].InShowList = true;
					continue;
				}
			}
			mLingdangs[i].InShowList = false;
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		for (int i = 0, count = mLingdangs.Count; i < count; i++)
		{
			// Both active and pooled markers are destroyed, then the references are dropped.
			mLingdangs[i].Destory();
		}
		mLingdangs.Clear();
		for (int i = 0, count = mCacheRenderers.Count; i < count; i++)
		{
			mCacheRenderers[i].Destory();
		}
		mCacheRenderers.Clear();
		mRectRoot = null;
		mPrefab = null;
	}
}
