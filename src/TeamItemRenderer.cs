/*
 * Drives one team-member row in a grid. The constructor finds the row's child widgets under fixed
 * paths and wires a click handler. setData fills the name, level, head icon, gray state and leader
 * marker from a TeamDataInfo. The update methods then adjust the bars and markers. destroy clears
 * the click handler and the stored references.
 */
using UnityEngine;
using UnityEngine.UI;

class TeamItemRenderer : SmartCustomGridItem
{
    Image icon;
	public Text name;
    UGUIImageLoader icon_loader;
	Image hp;
	Image mp;
	Image leader;
	Text levelText;
	Image aggroImg;
	TeamDataInfo mData;

    public TeamItemRenderer()
    {
    }

	/// <summary>
	/// Expects each Frm_Member child path to exist under gameObject, since every Find result is
	/// used directly.
	/// </summary>
	public TeamItemRenderer(GameObject gameObject,GameObject owner)
	{
		this.gameObject = gameObject;	
		this.owner = owner;		
		//初始化UI		
		icon = gameObject.transform.Find("Frm_Member/Img_iconbg/Img_icon").GetComponent<Image>();
		name = gameObject.transform.Find("Frm_Member/Txt_Name").GetComponent<Text>();
		icon_loader = icon.GetComponent<UGUIImageLoader>();
		hp = gameObject.transform.Find("Frm_Member/Img_ProgHpBg/Img_ProgHp").GetComponent<Image>();
		mp = gameObject.transform.Find("Frm_Member/Img_ProgMpBg/Img_ProgMp").GetComponent<Image>();
		leader = gameObject.transform.Find("Frm_Member/Img_Header").GetComponent<Image>();
		levelText = gameObject.transform.Find("Frm_Member/Img_LevelBg/LevelText").GetComponent<Text>();
		aggroImg = gameObject.transform.Find("Frm_Member/Img_AggroArrow").GetComponent<Image>();
		mData = null;

		// When clicked, sends custom command 885 with the int 2 and the member name from the data
		// most recently stored by setData.
		UGUIEventListener.Get(gameObject).onClick = (GameObject o)=>{
			SysUtils.VarList args = new SysUtils.VarList();  
			args.AddInt(2);  
			args.AddString(mData.memName);
			GameCommand.SendCustom(885, new object[]{args});
		};
	}
	
	public override void setData (object data)
	{
		// Input that is not a TeamDataInfo leaves the row and mData unchanged.
		if(!(data is TeamDataInfo)){
			return;
		}
		mData = data as TeamDataInfo;
		name.text = mData.memName;
		levelText.text = GameTools.Int2String(mData.level);

		//状态值： -1非队员，0队员离线，1队员在线，2队员离队
		if(mData.lineState == 0)
		{
			// States 0 and 2 gray the icon, bars and leader marker, and 1 restores them; any other
			// value, such as -1, keeps the previous gray state.
			GameTools.SetButtonGray(icon, true);
			GameTools.SetButtonGray(hp, true);
			GameTools.SetButtonGray(mp, true);
			GameTools.SetButtonGray(leader, true);
		}
		else if(mData.lineState == 1)
		{
			GameTools.SetButtonGray(icon, false);
			GameTools.SetButtonGray(hp, false);
			GameTools.SetButtonGray(mp, false);
			GameTools.SetButtonGray(leader, false);
		}
		else if(mData.lineState == 2)
		{
			GameTools.SetButtonGray(icon, true);
			GameTools.SetButtonGray(hp, true);
			GameTools.SetButtonGray(mp, true);
			GameTools.SetButtonGray(leader, true);
		}

		{
			// The head icon depends only on job and sex, whatever the online state.
			string path = CreateRoleData.GetPlayerHeadIcon(mData.job, mData.sex);
			icon_loader.SetImagePath(path);
		}
		leader.gameObject.SetActive(mData.isLeader);
	}

	public void updateHP(long nHp, long maxHp)
	{
		if (maxHp == 0){
			return;
		}
		// The float cast avoids integer division: nHp 250 and maxHp 1000 give 0.25. A zero maximum
		// returns early and keeps the old fill.
		hp.fillAmount = (float)nHp/maxHp;
	}

	public void updateMP(long nMp, long maxMp)
	{
		if (maxMp == 0){
			return;
		}
		mp.fillAmount = (float)nMp/maxMp;
	}

    public void setAggroImg(bool display)
    {
        aggroImg.gameObject.SetActive(display);
    }

	public void undateLeader(bool isLeader)
	{
		leader.gameObject.SetActive(isLeader);
	}

	public override object getData ()
	{
		return mData;
	}

	public override void destroy ()
	{
		// The click handler is cleared first, while gameObject is still set.
		UGUIEventListener.Get(gameObject.gameObject).onClick = null;
		gameObject = null;
		owner = null;
		icon = null;
		name = null;
		icon_loader = null;
		hp = null;
		mp = null;
		leader = null;
		mData = null;
		aggroImg = null;
	}
}

//每一条数据项
public class TeamItemRendererData
{
	public string memName;
	public int level;
	public int lineState;//在线状态
	public int job;
	public int sex;
	public bool isLeader;
}
