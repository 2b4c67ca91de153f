/********************************************************************
	文件名称:	NoticePanelData.cs
	文件描述:	公告配置
*********************************************************************/

using UnityEngine;
using System.Collections.Generic;

public class NoticePanelData
{
    /// <summary>
    /// Stays null until Init runs, and each Init call replaces it with a new list. Items keep the
    /// order in which Init adds them.
    /// </summary>
    public static List<NoticePanelItem> mNoticePanelList = null;

    public void Init()
    {
        mNoticePanelList = new List<NoticePanelItem>();

        NoticePanelItem tmp0 = null;

        tmp0 = new NoticePanelItem();
        tmp0.title = "打不过？这些后悔药你应该用的着";
        tmp0.content = "点击进入";

        mNoticePanelList.Add(tmp0);
    }

}
