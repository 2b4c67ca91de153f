/*
 * Exposes the BrilaNo.ErrCode enum to Lua scripts through xLua by filling a class table with one
 * entry per enum member plus one conversion function. __Register runs per Lua state: it finds the
 * ObjectTranslator bound to that state and opens and closes an empty instance registration. It
 * then opens the class registration, stores each named constant and the __CastFrom function, and
 * closes it. __CastFrom is called from Lua with a number or a member name and leaves one ErrCode
 * value on the Lua stack, raising a Lua error for anything else. The two methods share no state;
 * they agree only by listing the same 100 names in the same order, so a member added to the enum
 * needs an entry in both places.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static routines that bind ErrCode into a Lua state; nothing registered for Lua
    /// depends on an instance of this class.
    /// </summary>
    public class BrilaNoErrCodeWrap
    {
		private static XLua.LuaDLL.lua_CSFunction gsg;
        /// <summary>
        /// The constructor holds no state and does no work; every path into Lua goes through the
        /// static methods below.
        /// </summary>
        public BrilaNoErrCodeWrap()
        {
        }
        
		
		/// <summary>
		/// Builds the Lua-side view of BrilaNo.ErrCode for the state L. It must run
		/// before any script touches the type. The object part registers no members, so an ErrCode
		/// value in Lua has no instance methods. All of the enum's content lives on the class
		/// table.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			// The translator is looked up from the raw state pointer, so L must be a state the
			// pool already knows. The same translator is then passed to every registration call
			// below, so every enum value pushed here is handled by the translator that owns L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All four member counts are zero because nothing is added between this call and
			// EndObjectRegister. The counts size the instance tables up front and must stay equal
			// to what is registered before the matching End call.
			Utils.BeginObjectRegister(typeof(BrilaNo.ErrCode), L, translator, 0, 0, 0, 0);
			
			// Every hook passed here is null, so the object side attaches nothing of its own, but
			// this Begin/End pair still has to run and finish before the class registration
			// starts.
			Utils.EndObjectRegister(typeof(BrilaNo.ErrCode), L, translator, null, null,
			    null, null, null);

		    // The field count 101 is the 100 RegisterObject calls below plus the single
		    // RegisterFunc for __CastFrom; adding or removing a constant means changing this
		    // number to match. No creation function is passed and the two trailing counts are
		    // zero, matching the fact that nothing else is registered.
		    Utils.BeginClassRegister(typeof(BrilaNo.ErrCode), L, null, 101, 0, 0);
			// The -4 is a Lua stack index counted down from the top, so it addresses the table set
			// up by BeginClassRegister only while the stack keeps the shape that call left.
			// Nothing may be pushed or popped between these calls, or every later entry would be
			// stored into the wrong slot.
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_VERSION", BrilaNo.ErrCode.MGS_ERR_VERSION);
			
			
			// Each call pairs a key string with the enum member of identical spelling; the key is
			// what Lua code writes, for example ErrCode.MGS_ERR_REPEAT_LOGIN, and the stored value
			// goes through the same translator as every other entry.
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_REPEAT_LOGIN", BrilaNo.ErrCode.MGS_ERR_REPEAT_LOGIN);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_LAND_SCENE", BrilaNo.ErrCode.MGS_ERR_LAND_SCENE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NO_CONNECT", BrilaNo.ErrCode.MGS_ERR_NO_CONNECT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_BLOCK_MOMENT", BrilaNo.ErrCode.MGS_ERR_BLOCK_MOMENT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_TIME_OUT", BrilaNo.ErrCode.MGS_ERR_TIME_OUT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_QUEUE_FULL", BrilaNo.ErrCode.MGS_ERR_QUEUE_FULL);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_STORAGE_FAILED", BrilaNo.ErrCode.MGS_ERR_STORAGE_FAILED);
			
			
			// The key keeps the member's spelling CHAREGE exactly as the enum declares it, and no
			// key of any other spelling is registered. A script must use this exact text, and
			// __CastFrom below compares against the same string.
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CHAREGE_FAILED", BrilaNo.ErrCode.MGS_ERR_CHAREGE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SWITCH_SCENE", BrilaNo.ErrCode.MGS_ERR_SWITCH_SCENE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ACCOUNT_LOGGED", BrilaNo.ErrCode.MGS_ERR_ACCOUNT_LOGGED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ACCOUNT_INVALID", BrilaNo.ErrCode.MGS_ERR_ACCOUNT_INVALID);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CHARGE_BREAK", BrilaNo.ErrCode.MGS_ERR_CHARGE_BREAK);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_PLAYER_FULL", BrilaNo.ErrCode.MGS_ERR_PLAYER_FULL);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NO_ANY_SCENE", BrilaNo.ErrCode.MGS_ERR_NO_ANY_SCENE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_KICK_OUT", BrilaNo.ErrCode.MGS_ERR_KICK_OUT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_IN_PROCESSING", BrilaNo.ErrCode.MGS_ERR_IN_PROCESSING);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CANT_PROCESS", BrilaNo.ErrCode.MGS_ERR_CANT_PROCESS);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_MESSAGE_ILLEGAL", BrilaNo.ErrCode.MGS_ERR_MESSAGE_ILLEGAL);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ACCOUNT_IN_GAME", BrilaNo.ErrCode.MGS_ERR_ACCOUNT_IN_GAME);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CANT_REPLACE", BrilaNo.ErrCode.MGS_ERR_CANT_REPLACE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SUPERVISOR_KICK_OUT", BrilaNo.ErrCode.MGS_ERR_SUPERVISOR_KICK_OUT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SUPERVISOR_LOGGED", BrilaNo.ErrCode.MGS_ERR_SUPERVISOR_LOGGED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_DENY_ENTRY_SCENE", BrilaNo.ErrCode.MGS_ERR_DENY_ENTRY_SCENE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_LOGIN_STRING_INVALID", BrilaNo.ErrCode.MGS_ERR_LOGIN_STRING_INVALID);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_DUPLICATE", BrilaNo.ErrCode.MGS_ERR_ROLE_DUPLICATE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_PROTECT", BrilaNo.ErrCode.MGS_ERR_ROLE_PROTECT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_SAVE_FAIL", BrilaNo.ErrCode.MGS_ERR_ROLE_SAVE_FAIL);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_DATA", BrilaNo.ErrCode.MGS_ERR_ROLE_DATA);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_TOO_MANY", BrilaNo.ErrCode.MGS_ERR_ROLE_TOO_MANY);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_INDEX", BrilaNo.ErrCode.MGS_ERR_ROLE_INDEX);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_NOT_FOUND", BrilaNo.ErrCode.MGS_ERR_ROLE_NOT_FOUND);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NAME_REPEAT", BrilaNo.ErrCode.MGS_ERR_NAME_REPEAT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NAME_INVALID", BrilaNo.ErrCode.MGS_ERR_NAME_INVALID);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NAME_EXISTS", BrilaNo.ErrCode.MGS_ERR_NAME_EXISTS);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_STORAGE_BUSY", BrilaNo.ErrCode.MGS_ERR_STORAGE_BUSY);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CHARGE_BUSY", BrilaNo.ErrCode.MGS_ERR_CHARGE_BUSY);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_LETTER_TOO_MANY", BrilaNo.ErrCode.MGS_ERR_LETTER_TOO_MANY);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NO_ROLE_UID", BrilaNo.ErrCode.MGS_ERR_NO_ROLE_UID);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SWITCH_NO_SERVER", BrilaNo.ErrCode.MGS_ERR_SWITCH_NO_SERVER);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SWITCH_CAN_NOT", BrilaNo.ErrCode.MGS_ERR_SWITCH_CAN_NOT);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_TOO_BIG", BrilaNo.ErrCode.MGS_ERR_ROLE_TOO_BIG);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_STATUS_CHANGED", BrilaNo.ErrCode.MGS_ERR_STATUS_CHANGED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_SET_LAND_SCENE", BrilaNo.ErrCode.MGS_ERR_SET_LAND_SCENE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NEW_ROLE_FAILED", BrilaNo.ErrCode.MGS_ERR_NEW_ROLE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_BLOCKED", BrilaNo.ErrCode.MGS_ERR_ROLE_BLOCKED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_LOGON_FAILED", BrilaNo.ErrCode.MGS_ERR_LOGON_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_LOAD_ROLE_FAILED", BrilaNo.ErrCode.MGS_ERR_LOAD_ROLE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_GET_ROLES_FAILED", BrilaNo.ErrCode.MGS_ERR_GET_ROLES_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CREATE_ROLE_FAILED", BrilaNo.ErrCode.MGS_ERR_CREATE_ROLE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_DELETE_ROLE_FAILED", BrilaNo.ErrCode.MGS_ERR_DELETE_ROLE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_RECEIVER_NOT_FOUND", BrilaNo.ErrCode.MGS_ERR_RECEIVER_NOT_FOUND);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_IN_USE", BrilaNo.ErrCode.MGS_ERR_ROLE_IN_USE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_VALIDATE_FAILED", BrilaNo.ErrCode.MGS_ERR_VALIDATE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_CONTINUE_FAILED", BrilaNo.ErrCode.MGS_ERR_CONTINUE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_ROLE_LOCKED", BrilaNo.ErrCode.MGS_ERR_ROLE_LOCKED);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_DENY_CREATE_ROLE", BrilaNo.ErrCode.MGS_ERR_DENY_CREATE_ROLE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_BLK_CREATE_ROLE", BrilaNo.ErrCode.MGS_ERR_BLK_CREATE_ROLE);
			
			
			Utils.RegisterObject(L, translator, -4, "MGS_ERR_NAME_EXCEED", BrilaNo.ErrCode.MGS_ERR_NAME_EXCEED);
			
			
			// From here the keys switch from the MGS_ prefix to CAS_. Both groups go into one flat
			// table, so names must be unique across prefixes: MGS_ERR_ACCOUNT_LOGGED and
			// CAS_ERR_ACCOUNT_LOGGED stay separate entries only because of the prefix.
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_SERVER_ID", BrilaNo.ErrCode.CAS_ERR_SERVER_ID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_SERVER_FORBID", BrilaNo.ErrCode.CAS_ERR_SERVER_FORBID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_SERVER_IP", BrilaNo.ErrCode.CAS_ERR_SERVER_IP);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_GAME_ID", BrilaNo.ErrCode.CAS_ERR_GAME_ID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_NO_ACCOUNT", BrilaNo.ErrCode.CAS_ERR_NO_ACCOUNT);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_PSWD", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_PSWD);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_BLOCK", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_BLOCK);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_ONLY", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_ONLY);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_DENIED", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_DENIED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ILLEGAL_GM", BrilaNo.ErrCode.CAS_ERR_ILLEGAL_GM);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_UNACTIVE", BrilaNo.ErrCode.CAS_ERR_UNACTIVE);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_EXPIRED", BrilaNo.ErrCode.CAS_ERR_EXPIRED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_SAVE_LOG", BrilaNo.ErrCode.CAS_ERR_SAVE_LOG);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_GET_ITEM", BrilaNo.ErrCode.CAS_ERR_GET_ITEM);
			
			
			// Same suffix as an earlier MGS_ key, but a distinct enum member; a later entry with a
			// key already used would overwrite the earlier one in the table rather than fail.
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_LOGGED", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_LOGGED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_LOCKED", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_LOCKED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_FORBID", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_FORBID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_ACCOUNT", BrilaNo.ErrCode.CAS_ERR_CARD_ACCOUNT);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_PSWD", BrilaNo.ErrCode.CAS_ERR_CARD_PSWD);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_INVALID", BrilaNo.ErrCode.CAS_ERR_CARD_INVALID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_BLOCK", BrilaNo.ErrCode.CAS_ERR_CARD_BLOCK);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_DISCARD", BrilaNo.ErrCode.CAS_ERR_CARD_DISCARD);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_NO_POINTS", BrilaNo.ErrCode.CAS_ERR_NO_POINTS);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_FILL", BrilaNo.ErrCode.CAS_ERR_CARD_FILL);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_TYPE", BrilaNo.ErrCode.CAS_ERR_CARD_TYPE);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_SELLED", BrilaNo.ErrCode.CAS_ERR_CARD_SELLED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_CANCEL", BrilaNo.ErrCode.CAS_ERR_CARD_CANCEL);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_SELL_CANCEL", BrilaNo.ErrCode.CAS_ERR_CARD_SELL_CANCEL);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CARD_CANT_CANCEL", BrilaNo.ErrCode.CAS_ERR_CARD_CANT_CANCEL);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ITEM_NOT_FOUND", BrilaNo.ErrCode.CAS_ERR_ITEM_NOT_FOUND);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ITEM_AMOUNT_PRICE", BrilaNo.ErrCode.CAS_ERR_ITEM_AMOUNT_PRICE);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ITEM_PRICE_CHANGE", BrilaNo.ErrCode.CAS_ERR_ITEM_PRICE_CHANGE);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_CDKEY_INVALID", BrilaNo.ErrCode.CAS_ERR_CDKEY_INVALID);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_ACTIVED", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_ACTIVED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACTIVE_FAILED", BrilaNo.ErrCode.CAS_ERR_ACTIVE_FAILED);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_EXIST", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_EXIST);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_REG_FAILED", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_REG_FAILED);
			
			
			// Key length does not matter here; the string is stored as is and is matched in full
			// by __CastFrom.
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_TOO_LONG", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_TOO_LONG);
			
			
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ACCOUNT_INVALIDATE", BrilaNo.ErrCode.CAS_ERR_ACCOUNT_INVALIDATE);
			
			
			// Last constant. The count of 101 in BeginClassRegister assumes the list of fields
			// ends here, followed by the one function below.
			Utils.RegisterObject(L, translator, -4, "CAS_ERR_ERR_EMAIL", BrilaNo.ErrCode.CAS_ERR_ERR_EMAIL);
			
			
			// The converter goes into the same table as the constants, so Lua calls it as
			// ErrCode.__CastFrom(x). It must be registered before EndClassRegister while index -4
			// still points at that table.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
			// Closes the class registration opened above; it must come last, after every field and
			// function, because it finishes with the stack layout the -4 entries relied on.
			Utils.EndClassRegister(typeof(BrilaNo.ErrCode), L, translator);
		}
		
		/// <summary>
		/// The attribute lets AOT builds such as IL2CPP expose this static method as a native
		/// callback, which is how Lua reaches it through the lua_CSFunction delegate type.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
		{
            // The method is static and receives only the state pointer, so the translator is found
            // again on every call; nothing is cached between calls.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Stack index 1 is the first argument of the Lua call. Only its type is read here,
			// which decides which of the three branches runs.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// For a number, the integer is cast straight to the enum. For example
				// __CastFrom(3) yields (ErrCode)3. A C# enum cast does not check that the value
				// names a member, so a number with no matching name still produces an ErrCode
				// instead of an error.
				translator.PushBrilaNoErrCode(L, (BrilaNo.ErrCode)LuaAPI.xlua_tointeger(L, 1));
			}
            else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				// For a string, the names are tried top to bottom, up to 100 comparisons, and the
				// first exact match pushes its member. For example "MGS_ERR_TIME_OUT" fails the
				// first five tests and matches the sixth. The list follows the same order as the
				// registration above, and a new enum member needs its own branch here as well as a
				// RegisterObject line.
				if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_VERSION"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_VERSION);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_REPEAT_LOGIN"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_REPEAT_LOGIN);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_LAND_SCENE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_LAND_SCENE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NO_CONNECT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NO_CONNECT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_BLOCK_MOMENT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_BLOCK_MOMENT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_TIME_OUT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_TIME_OUT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_QUEUE_FULL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_QUEUE_FULL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_STORAGE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_STORAGE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CHAREGE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CHAREGE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SWITCH_SCENE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SWITCH_SCENE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ACCOUNT_LOGGED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ACCOUNT_LOGGED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ACCOUNT_INVALID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ACCOUNT_INVALID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CHARGE_BREAK"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CHARGE_BREAK);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_PLAYER_FULL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_PLAYER_FULL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NO_ANY_SCENE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NO_ANY_SCENE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_KICK_OUT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_KICK_OUT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_IN_PROCESSING"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_IN_PROCESSING);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CANT_PROCESS"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CANT_PROCESS);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_MESSAGE_ILLEGAL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_MESSAGE_ILLEGAL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ACCOUNT_IN_GAME"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ACCOUNT_IN_GAME);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CANT_REPLACE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CANT_REPLACE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SUPERVISOR_KICK_OUT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SUPERVISOR_KICK_OUT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SUPERVISOR_LOGGED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SUPERVISOR_LOGGED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_DENY_ENTRY_SCENE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_DENY_ENTRY_SCENE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_LOGIN_STRING_INVALID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_LOGIN_STRING_INVALID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_DUPLICATE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_DUPLICATE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_PROTECT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_PROTECT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_SAVE_FAIL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_SAVE_FAIL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_DATA"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_DATA);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_TOO_MANY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_TOO_MANY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_INDEX"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_INDEX);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_NOT_FOUND"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_NOT_FOUND);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NAME_REPEAT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NAME_REPEAT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NAME_INVALID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NAME_INVALID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NAME_EXISTS"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NAME_EXISTS);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_STORAGE_BUSY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_STORAGE_BUSY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CHARGE_BUSY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CHARGE_BUSY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_LETTER_TOO_MANY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_LETTER_TOO_MANY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NO_ROLE_UID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NO_ROLE_UID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SWITCH_NO_SERVER"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SWITCH_NO_SERVER);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SWITCH_CAN_NOT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SWITCH_CAN_NOT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_TOO_BIG"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_TOO_BIG);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_STATUS_CHANGED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_STATUS_CHANGED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_SET_LAND_SCENE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_SET_LAND_SCENE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NEW_ROLE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NEW_ROLE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_BLOCKED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_BLOCKED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_LOGON_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_LOGON_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_LOAD_ROLE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_LOAD_ROLE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_GET_ROLES_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_GET_ROLES_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CREATE_ROLE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CREATE_ROLE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_DELETE_ROLE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_DELETE_ROLE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_RECEIVER_NOT_FOUND"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_RECEIVER_NOT_FOUND);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_IN_USE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_IN_USE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_VALIDATE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_VALIDATE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_CONTINUE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_CONTINUE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_ROLE_LOCKED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_ROLE_LOCKED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_DENY_CREATE_ROLE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_DENY_CREATE_ROLE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_BLK_CREATE_ROLE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_BLK_CREATE_ROLE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "MGS_ERR_NAME_EXCEED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.MGS_ERR_NAME_EXCEED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_SERVER_ID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_SERVER_ID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_SERVER_FORBID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_SERVER_FORBID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_SERVER_IP"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_SERVER_IP);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_GAME_ID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_GAME_ID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_NO_ACCOUNT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_NO_ACCOUNT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_PSWD"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_PSWD);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_BLOCK"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_BLOCK);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_ONLY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_ONLY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_DENIED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_DENIED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ILLEGAL_GM"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ILLEGAL_GM);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_UNACTIVE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_UNACTIVE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_EXPIRED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_EXPIRED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_SAVE_LOG"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_SAVE_LOG);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_GET_ITEM"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_GET_ITEM);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_LOGGED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_LOGGED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_LOCKED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_LOCKED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_FORBID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_FORBID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_ACCOUNT"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_ACCOUNT);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_PSWD"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_PSWD);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_INVALID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_INVALID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_BLOCK"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_BLOCK);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_DISCARD"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_DISCARD);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_NO_POINTS"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_NO_POINTS);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_FILL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_FILL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_TYPE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_TYPE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_SELLED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_SELLED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_CANCEL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_CANCEL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_SELL_CANCEL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_SELL_CANCEL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CARD_CANT_CANCEL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CARD_CANT_CANCEL);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ITEM_NOT_FOUND"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ITEM_NOT_FOUND);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ITEM_AMOUNT_PRICE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ITEM_AMOUNT_PRICE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ITEM_PRICE_CHANGE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ITEM_PRICE_CHANGE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_CDKEY_INVALID"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_CDKEY_INVALID);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_ACTIVED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_ACTIVED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACTIVE_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACTIVE_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_EXIST"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_EXIST);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_REG_FAILED"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_REG_FAILED);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_TOO_LONG"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_TOO_LONG);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ACCOUNT_INVALIDATE"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ACCOUNT_INVALIDATE);
				
				else if(LuaAPI.xlua_is_eq_str(L, 1, "CAS_ERR_ERR_EMAIL"))
					translator.PushBrilaNoErrCode(L, BrilaNo.ErrCode.CAS_ERR_ERR_EMAIL);
				
				else
				{
					// A string that matches none of the 100 names raises a Lua error carrying this
					// message, and whatever luaL_error returns is handed back as the result of the
					// call; nothing is pushed for the caller.
					return LuaAPI.luaL_error(L, "invalid string for BrilaNo.ErrCode!");
				}
            }
            else
            {
                // Any argument that is neither a number nor a string ends here, including nil when
                // the function is called with no arguments. The LuaTypes value is converted to
                // text and appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for BrilaNo.ErrCode! Expect number or string, got + " + lua_type);
            }
		    // Both successful branches push exactly one value, so one result is reported back to
		    // Lua.
		    return 1;
		}
    }
}
