/*
 * Loads registered config tables in two phases, base and extend, and reports progress to
 * LoadingManager. Configs are registered with AddBaseConfig or AddExtendConfig, which drop null
 * and repeated entries. LoadBaseConfig and LoadExtendConfig then call Init on each config not yet
 * marked mLoaded. Awake must run before Instance is used, because Instance is only assigned there.
 */
using UnityEngine;
using System.Collections.Generic;


public class DataManager : MonoBehaviour
{
    private static DataManager _Instance = null;
    public static DataManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    private bool mLoadBaseComplete = false;
    private bool mLoadExtendComplete = false;

	private List<IConfigData> mBaseConfigDatas = new List<IConfigData>();
    private List<IConfigData> mExtendConfigDatas = new List<IConfigData>();

	private float mLoadingConfigProcessTotal = 0.5f;

	void Awake()
	{
		_Instance = this;
	}

	public void AddBaseConfig(IConfigData data)
	{
		if (data == null)
			return;
		if (mBaseConfigDatas.Contains(data))
			return;
		mBaseConfigDatas.Add (data);
	}

	public void AddExtendConfig(IConfigData data)
	{
		if (data == null)
			return;
		if (mExtendConfigDatas.Contains(data))
			return;
		mExtendConfigDatas.Add (data);
	}

	public void LoadBaseConfig()
	{
		// With an empty base list this returns without setting mLoadBaseComplete, so
		// CheckBaseLoadComplete stays false; the extend phase marks itself complete in the same
		// case.
		if (mBaseConfigDatas == null || mBaseConfigDatas.Count < 1)
			return;
		// Each phase shares 0.5 of progress: with 4 configs each Init adds 0.125. Skipped configs
		// add nothing, so a phase can add less than 0.5.
		float onceProcess = mLoadingConfigProcessTotal / (float)(mBaseConfigDatas.Count);
		foreach (IConfigData data in mBaseConfigDatas) 
		{
			if (data == null)
				continue;
			if (data.mLoaded)
				continue;
			data.Init ();
			// mLoaded records only that Init was called, so a config listed in both phases is
			// started once.
			data.mLoaded = true;
			LoadingManager.Instance.Progress+=onceProcess;
		}
        mLoadBaseComplete = true;
	}

    public void LoadExtendConfig()
    {
	    if (mExtendConfigDatas == null || mExtendConfigDatas.Count < 1)
	    {
		    mLoadExtendComplete = true;
		    return;
	    }
	    float onceProcess = mLoadingConfigProcessTotal / (float)(mExtendConfigDatas.Count);
        foreach (IConfigData data in mExtendConfigDatas)
        {
		    if (data == null)
			    continue;
		    if (data.mLoaded)
			    continue;
		    data.Init ();
		    data.mLoaded = true;
		    LoadingManager.Instance.Progress+=onceProcess;
	    }
        mLoadExtendComplete = true;
    }

    public bool CheckBaseLoadComplete()
    {
        return mLoadBaseComplete;
    }

    public bool CheckExtendLoadComplete()
    {
        return mLoadExtendComplete;
    }
}
