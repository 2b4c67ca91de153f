// Stands in for the account service (the "user centre") LoginManager calls over HTTP, which can't
// be had: an HttpListener on 127.0.0.1 answering the form POSTs and GETs with LoginManager's JSON
// {"ErrCode":..,"Data":{"Prefix","Account","Password","Code"}}. Paths: /login (user, pass),
// /register (name, pass, email), /retrieve (name), /visitors, /facebook?token= (the Facebook
// stand-in's local user), /activate (user, cdkey), and the gift-code address /cdk (HttpGetIma.Post's
// JSON: game_id, server_id, sex, level, RGuid, role_name, cdk; kept in GiftCodePosts, answered
// {"ErrCode":200} for the gift code it knows, else CAS_ERR_CDKEY_INVALID). A body that is malformed
// JSON is answered 400. An account it holds logs in;
// a wrong password answers CAS_ERR_ACCOUNT_PSWD, an account not yet activated CAS_ERR_ACCOUNT_FORBID.
// Data.Code is the login string the game server stand-in then accepts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using BrilaNo;

namespace GameServerStandIns
{
    public class AccountServiceStandIn
    {
        private class Account
        {
            public string Password;
            public bool Activated;
        }

        public const string CdKey = "STANDIN-CDKEY";
        public const string GiftCode = "STANDIN-GIFT";
        /// <summary>The fields of each gift-code post, in order.</summary>
        public readonly List<Dictionary<string, string>> GiftCodePosts = new List<Dictionary<string, string>>();
        private static readonly Dictionary<string, Account> s_accounts = new Dictionary<string, Account>
        {
            { "standin", new Account { Password = "standin", Activated = true } },
            { "inactive", new Account { Password = "inactive", Activated = false } },
        };
        private static int s_guests;

        private HttpListener m_listener;

        public int Port { get; private set; }
        /// <summary>Base URL, e.g. http://127.0.0.1:port/ (append login, register...).</summary>
        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public static string LoginString(string account) { return "LS-" + account; }

        /// <summary>
        /// Whether token is a login string issued to an account it holds (the game server's login
        /// check; the account name the client sends with it may carry a prefix, so it is not compared).
        /// </summary>
        public static bool CheckLoginString(string token)
        {
            lock (s_accounts)
            {
                return token != null && token.StartsWith("LS-") && s_accounts.ContainsKey(token.Substring(3));
            }
        }

        public static AccountServiceStandIn Start(int port = 0)
        {
            AccountServiceStandIn service = new AccountServiceStandIn();
            service.m_listener = Listen(port, out port);
            service.Port = port;
            Serve(service.m_listener, service.Answer);
            return service;
        }

        public void Stop() { m_listener.Close(); }

        /// <summary>
        /// An HttpListener on 127.0.0.1 (port 0: a free one).
        /// </summary>
        internal static HttpListener Listen(int port, out int bound)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            bound = port;
            return listener;
        }

        internal static void Serve(HttpListener listener, Func<string, Dictionary<string, string>, string> answer)
        {
            Thread t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        Dictionary<string, string> fields = new Dictionary<string, string>();
                        Parse(ctx.Request.Url.Query.TrimStart('?'), fields);
                        bool bad = false;
                        if (ctx.Request.HasEntityBody)
                        {
                            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                            {
                                string body = reader.ReadToEnd();
                                if (body.TrimStart().StartsWith("{"))
                                {
                                    try { foreach (JsonProperty p in JsonDocument.Parse(body).RootElement.EnumerateObject()) fields[p.Name] = p.Value.ToString(); }
                                    catch (JsonException) { bad = true; }
                                }
                                else Parse(body, fields);
                            }
                        }
                        string json = bad ? null : answer(ctx.Request.Url.AbsolutePath, fields);
                        byte[] bytes = Encoding.UTF8.GetBytes(json ?? string.Empty);
                        ctx.Response.StatusCode = bad ? 400 : json == null ? 404 : 200;
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            });
            t.IsBackground = true;
            t.Start();
        }

        private static void Parse(string form, Dictionary<string, string> fields)
        {
            foreach (string pair in form.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) fields[Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : string.Empty;
        }

        private static string Result(ErrCode code, string account = "", string password = "")
        {
            int value = code == 0 ? 200 : (int)code;
            return "{\"ErrCode\":" + value + ",\"Data\":{\"Prefix\":\"\",\"Account\":\"" + account + "\",\"Password\":\"" + password
                + "\",\"Code\":\"" + (value == 200 ? LoginString(account) : string.Empty) + "\"}}";
        }

        private string Answer(string path, Dictionary<string, string> f)
        {
            lock (s_accounts)
            {
                Account acc;
                switch (path.TrimEnd('/'))
                {
                    case "/login":
                        if (!s_accounts.TryGetValue(Field(f, "user"), out acc)) return Result(ErrCode.CAS_ERR_NO_ACCOUNT);
                        if (acc.Password != Field(f, "pass")) return Result(ErrCode.CAS_ERR_ACCOUNT_PSWD);
                        if (!acc.Activated) return Result(ErrCode.CAS_ERR_ACCOUNT_FORBID);
                        return Result(0, Field(f, "user"), acc.Password);
                    case "/register":
                        if (Field(f, "name").Length == 0 || Field(f, "pass").Length == 0) return Result(ErrCode.CAS_ERR_ACCOUNT_NAME_OR_PASS_EMPTY);
                        if (s_accounts.ContainsKey(Field(f, "name"))) return Result(ErrCode.CAS_ERR_ACCOUNT_EXIST);
                        s_accounts[Field(f, "name")] = new Account { Password = Field(f, "pass"), Activated = true };
                        return Result(0, Field(f, "name"), Field(f, "pass"));
                    case "/retrieve":
                        return s_accounts.ContainsKey(Field(f, "name")) ? Result(0, Field(f, "name")) : Result(ErrCode.CAS_ERR_NO_ACCOUNT);
                    case "/visitors":
                        {
                            string name = "guest" + Interlocked.Increment(ref s_guests);
                            s_accounts[name] = new Account { Password = name, Activated = true };
                            return Result(0, name, name);
                        }
                    // The Facebook stand-in's local user is the one Facebook user it knows: its token
                    // logs in to that user's own account, made at its first login.
                    case "/facebook":
                        {
                            if (Field(f, "token") != Facebook.Unity.AccessToken.LocalUserToken) return Result(ErrCode.CAS_ERR_ACCOUNT_DENIED);
                            string name = "fb" + Facebook.Unity.AccessToken.LocalUserId;
                            if (!s_accounts.ContainsKey(name)) s_accounts[name] = new Account { Password = name, Activated = true };
                            return Result(0, name, name);
                        }
                    case "/activate":
                        if (!s_accounts.TryGetValue(Field(f, "user"), out acc)) return Result(ErrCode.CAS_ERR_NO_ACCOUNT);
                        if (Field(f, "cdkey") != CdKey) return Result(ErrCode.CAS_ERR_CDKEY_INVALID);
                        if (acc.Activated) return Result(ErrCode.CAS_ERR_ACCOUNT_ACTIVED);
                        acc.Activated = true;
                        return Result(0, Field(f, "user"), acc.Password);
                    case "/cdk":
                        lock (GiftCodePosts) GiftCodePosts.Add(f);
                        return "{\"ErrCode\":" + (Field(f, "cdk") == GiftCode ? 200 : (int)ErrCode.CAS_ERR_CDKEY_INVALID) + "}";
                    default:
                        return null;
                }
            }
        }
    }
}
