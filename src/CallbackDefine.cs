/*
 * Names the integer ids of custom messages exchanged with the server as compile-time constants
 * that callers copy in, so changing a value needs dependent code rebuilt; the XLua attributes
 * expose the ids to Lua.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class CallbackDefine
{
	/// <summary>
	/// Values are not in declaration order, but no two constants here share one, so each id maps
	/// back to a single name; new ids must stay distinct.
	/// </summary>
	public const int SERVER_CUSTOMMSG_SYSINFO = 1;

	public const int SERVER_CUSTOMMSG_SPEECH = 2;

	/// <summary>
	/// Virtual record ids are split: add and clear are 60 and 61, while update, update-row and
	/// remove-row are 5, 6 and 7.
	/// </summary>
	public const int SERVER_CUSTOMMSG_VIRTUALREC_ADD = 60;

	public const int SERVER_CUSTOMMSG_VIRTUALREC_CLEAR = 61;

	public const int SERVER_CUSTOMMSG_VIRTUALREC_UPDATE = 5;

	public const int SERVER_CUSTOMMSG_VIRTUALREC_UPDATE_ROW = 6;

	public const int SERVER_CUSTOMMSG_VIRTUALREC_REMOVE_ROW = 7;

	public const int SERVER_CUSTOMMSG_GUIDE_FIGHT = 10;

	public const int SERVER_CUSTOMMSG_HEART_BEAT = 11;

	public const int SERVER_CUSTOMMSG_PARTNER = 40;

	public const int SERVER_CUSTOMMSG_FRIEND = 50;

	public const int SERVER_CUSTOMMSG_PAYMENT = 80;

	public const int SERVER_CUSTOMMSG_TEAM_PROP_CHANGE = 109;

	public const int SERVER_CUSTOMMSG_PLAYER_ONREADY = 212;

	public const int SERVER_CUSTOMMSG_CROSS_HELP = 457;

	public const int SERVER_CUSTOMMSG_USE_SKILL = 701;

	public const int SERVER_CUSTOMMSG_SWITCH_LOCATION = 705;

	public const int SERVER_CUSTOMMSG_SITU_DEAD = 410;

	public const int SERVER_CUSTOMMSG_EFFECT = 301;

	public const int SERVER_CUSTOMMSG_SKILL_SUCCESS = 702;

	public const int SERVER_CUSTOMMSG_SKILL_CD_TIME = 700;

	public const int SERVER_CUSTOMMSG_MULTI_SKILL = 704;

	public const int SERVER_CUSTOMMSG_INTERRUPT_SKILL = 706;

	public const int SERVER_CUSTOMMSG_STOPSOCIALACTION = 461;

	public const int SERVER_CUSTOMMSG_SYNC_IK = 707;

	public const int SERVER_CUSTOMMSG_MORPH = 225;

	public const int SERVER_CUSTOMMSG_PLAYER_ACTION = 20;

	public const int SERVER_CUSTOMMSG_GUILD = 34;

	public const int SERVER_CUSTOMMSG_OPTION_MODULE = 724;

	public const int CLIENT_CUSTOMMSG_SCREEN_PLAYER = 361;

	public const int SERVER_CUSTOM_MEMBER_POSITION = 110;
}
