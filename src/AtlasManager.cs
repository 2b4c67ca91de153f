/*
 * Parses each atlas's sprite rectangle strings into UVData once, on the first lookup for that
 * atlas, and answers later lookups from a per-atlas cache. Awake sets the static Instance and an
 * empty cache; GetUVData also creates the cache if it is still null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class AtlasManager : MonoBehaviour
{
    public static AtlasManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    public UVData GetUVData(UGUIAtlas atlas, string name)
    {
        if(UVDic == null)
        {
            UVDic = new Dictionary<UGUIAtlas, Dictionary<string, UVData>>();
        }
        Dictionary<string, UVData> _dic = null;
        UVData _uvData = null;
        // Once an atlas is cached its UVS list is not read again; a name with no entry returns
        // null.
        if (UVDic.ContainsKey(atlas))
        {
            _dic = UVDic[atlas];
            _dic.TryGetValue(name, out _uvData);
            return _uvData;
        }
        _dic = new Dictionary<string, UVData>();
        for (int i = 0; i < atlas.UVS.Count; i++)
        {
            // Each entry reads name,x,y,width,height,then four border values, e.g.
            // "a,0,0,32,32,1,1,1,1".
            string[] _uvs = atlas.UVS[i].Split(',');
            UVData _data = new UVData();
            _data.x = int.Parse(_uvs[1]);
            _data.y = int.Parse(_uvs[2]);
            _data.width = int.Parse(_uvs[3]);
            _data.height = int.Parse(_uvs[4]);
            Vector4 _border = new Vector4(int.Parse(_uvs[5]), int.Parse(_uvs[6]), int.Parse(_uvs[7]), int.Parse(_uvs[8]));
            _data.border = _border;
            // A repeated name within one atlas makes Add throw.
            _dic.Add(_uvs[0], _data);
        }
        UVDic.Add(atlas, _dic);
        _dic.TryGetValue(name, out _uvData);
        return _uvData;
    }

    Dictionary<UGUIAtlas, Dictionary<string, UVData>> UVDic;

    static AtlasManager _Instance = null;

    void Awake()
    {
        // If several instances wake, Instance refers to the last one.
        _Instance = this;
        UVDic = new Dictionary<UGUIAtlas, Dictionary<string, UVData>>();
    }
}
