/*
 * Sends login requests from C# to Lua. Each public method passes its arguments unchanged to a
 * LoginLua function through LuaManager.Instance.Call and returns nothing. Instance lazily creates
 * one shared LoginManager on first access.
 */
using XLua;

public partial class LoginManager
{
    /// <summary>
    /// Pairs an error code with a Data payload, and Lua reads and writes both fields through
    /// LoginManagerLoginResultWrap.
    /// </summary>
    public class LoginResult
    {
        public int ErrCode;
        public Data Data;
    }

    static LoginManager _Instance;

    public static LoginManager Instance
    {
        get
        {
            if (_Instance == null)
            { _Instance = new LoginManager(); }
            return _Instance;
        }
    }

    /// <summary>
    /// Starts true, and Lua reads and assigns it through LoginManagerWrap.
    /// </summary>
    public bool DefaultLogin = true;

    public void Register(string uname, string upass, string nname)
    {
        LuaManager.Instance.Call("LoginLua.RegisterHttp", uname, upass, nname); 
    }
    public void Retrieve(string uname, string mincode)
    {
        LuaManager.Instance.Call("LoginLua.RetrieveHttp", uname, mincode);
    }
    /// <summary>
    /// The empty-string defaults let callers pass only the type, and the Lua function still
    /// receives all three arguments.
    /// </summary>
    public void Login(int type, string uname = "", string upass = "")
    {
        LuaManager.Instance.Call("LoginLua.LoginHttp", type, uname, upass);
    }
    public void LoginFb(string token)
    {
        LuaManager.Instance.Call("LoginLua.LoginFbHttp", token);
    }
    public void Activate(string acode, string device)
    {
        LuaManager.Instance.Call("LoginLua.ActivateHttp", acode, device);
    }
}
