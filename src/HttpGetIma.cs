/*
 * Loads an image from a URL or a local file into a UI Image through a coroutine. The Image is
 * hidden at scale zero while loading and shown again shortly after a sprite is set. On a failed
 * download it stays hidden. Post separately sends comma-separated fields as a JSON body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class HttpGetIma: MonoBehaviour {
    public Image mIma;
    bool isStartUpdate = false;
    float mTimeIndex = 0;

    private void Awake()
    {
        
    }
    void Start () 
	{
        
    }

    void Update()
    {
        if (isStartUpdate)
        {
            mTimeIndex += Time.deltaTime;
            // Time starts counting only after a successful load; once it passes 0.3 seconds the
            // Image returns to full scale.
            if (mTimeIndex > 0.3f)
            {
                isStartUpdate = false;
                mIma.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
    public IEnumerator RequestServer(string _url)
    {
        
        mIma.transform.localScale = new Vector3(0, 0, 0);
        WWW www = new WWW(_url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
           Texture2D tex= www.texture;
            // The sprite covers the whole texture with its pivot at the bottom-left corner, and
            // SetNativeSize sizes the Image to the texture's pixels.
            Sprite mImaSp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height),new Vector2(0,0));
            mIma.sprite = mImaSp;
            mIma.SetNativeSize();
            isStartUpdate = true;
        }
    }

    public void GetImaData(string _url)
    {
        StartCoroutine(RequestServer(_url));
    }
    public void GetLocalImaData(string path)
    {
        string url = GameTools.StringBuilder("file://", path, "/levelbg", ".png");
        StartCoroutine(RequestServer(url));
    }
    public string Post(string url, string content)
    {
        string [] _s = content.Split(',');

        // content needs at least seven comma-separated values in the order game_id, server_id,
        // sex, level, RGuid, role_name, cdk; fewer throws IndexOutOfRangeException. The first five
        // are inserted unquoted.
        string paraUrlCoded = "{\"game_id\":" + _s[0] + ",\"server_id\":" + _s [1]+ ",\"sex\":" + _s[2] + ",\"level\":" + _s[3]
             + ",\"RGuid\":" + _s[4] +",\"role_name\":\"" + _s[5] + "\",\"cdk\":\"" + _s[6] + "\"}";
        string result = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
        
        req.Method = "POST";
        req.ContentType = "application/json";
        byte[] data = Encoding.UTF8.GetBytes(paraUrlCoded);
        req.ContentLength = data.Length;
        using (Stream reqStream = req.GetRequestStream())
        {
            reqStream.Write(data, 0, data.Length);
            reqStream.Close();
        }
        // The request is only sent when its response is asked for; the answer is not read, so
        // callers always get an empty string.
        req.GetResponse().Close();
        return string.Empty;
    }

    
}
