// Stands in for the game server and its gateway, which can't be had: a TcpListener on 127.0.0.1
// speaking the client's wire format (BrilaNo.UserSock frames, bodies as GameReceiver's comment
// lists, written and read with SysUtils.StreamByteWriter/Reader), and a text gateway that answers
// "svrlist" with the game server's address (what TextSock asks for). It answers enough for
// NetManager's connect, login, role choice, enter-scene and reconnect paths: one role, one scene, three
// objects with the properties and records the client reads (the role's skill bar among them), custom
// message 212 (server ready), 11 (heartbeat reply), 365 (day or night, when the client is ready) and
// 702 (a cast of a skill in the bar succeeds, its cool-down then in cool_down_rec). The scene's
// type, the NPCs' levels and the forces come from the config tables (assets/Resources/Config).
// A role stays in its scene when its connection drops: the account's next login puts it back there.
// What a test pushes as the server would (properties, record rows, custom messages, the login queue,
// an error code, views and the items in them) is built by the public helpers at the end, from the
// values the test gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using BrilaNo;
using SysUtils;

namespace GameServerStandIns
{
    public class GameServerStandIn
    {
        /// <summary>The combat stats BattleFormula reads (Int properties).</summary>
        private static readonly string[] BattleStats =
        {
            "FightingCapacity", "Hit", "HitAdd", "Dodge", "DodgeAdd", "Cri", "CritAdd", "CriDef", "CriDefAdd", "Def", "DefAdd",
            "WindAtk", "WindDef", "ThunderAtk", "ThunderDef", "SoilAtk", "SoilDef", "WaterAtk", "WaterDef", "FireAtk", "FireDef",
        };
        private static readonly object[][] PropTable = new object[][]
        {
            new object[] { "ID", VarType.Int }, new object[] { "SceneType", VarType.Int },
            new object[] { "Resource", VarType.String }, new object[] { "Type", VarType.Int },
            new object[] { "ConfigID", VarType.Int64 }, new object[] { "Name", VarType.String },
            new object[] { "Level", VarType.Int }, new object[] { "Sex", VarType.Int },
            new object[] { "Job", VarType.Int }, new object[] { "MoveSpeed", VarType.Float },
            new object[] { "HpRatio", VarType.Float }, new object[] { "Dead", VarType.Int },
            new object[] { "RGuid", VarType.Int64 }, new object[] { "Account", VarType.String },
            new object[] { "Script", VarType.String }, new object[] { "NpcType", VarType.Int },
            new object[] { "Hp", VarType.Int64 }, new object[] { "MaxHp", VarType.Int64 },
            new object[] { "CurState", VarType.Int }, new object[] { "Force", VarType.Int },
            new object[] { "PKStatus", VarType.Int }, new object[] { "DefaultHide", VarType.Int },
            new object[] { "GrayStatus", VarType.Int }, new object[] { "TeamID", VarType.Int },
            new object[] { "GuildGuid", VarType.Int64 }, new object[] { "ForceState", VarType.Int },
            // Items and views (containers).
            new object[] { "Amount", VarType.Int }, new object[] { "UniqueID", VarType.String },
            new object[] { "BindStatus", VarType.Int }, new object[] { "LockedSize", VarType.Int },
            new object[] { "ActionState", VarType.Int }, new object[] { "TabType", VarType.Int },
            new object[] { "SortPriority", VarType.Int }, new object[] { "ColorLevel", VarType.Int },
            new object[] { "LimitLevel", VarType.Int }, new object[] { "EquipStar", VarType.Int },
            new object[] { "EquipPower", VarType.Int },
            // An event NPC's handling bits and the object it carries; a unit's jump speeds and roll charges.
            new object[] { "HandleType", VarType.Int }, new object[] { "CarryObject", VarType.Object },
            new object[] { "JumpStep1Speed", VarType.Float }, new object[] { "JumpStep2Speed", VarType.Float },
            new object[] { "JumpSpeed", VarType.Float }, new object[] { "JumpStep", VarType.Int },
            new object[] { "Charge", VarType.Int }, new object[] { "MaxCharge", VarType.Int },
            // The team leader and the member the role follows.
            new object[] { "LeaderID", VarType.Int64 }, new object[] { "TeamFollowRGUID", VarType.Int64 },
        }.Concat(BattleStats.Select(stat => new object[] { stat, VarType.Int })).ToArray();
        private static readonly object[][] RecTable =
        {
            // Buff id, unique id, columns 2, 3 and 5 that the client does not read, end time (server
            // ms), layers, value.
            new object[] { "buff_rec", new[] { VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int, VarType.Word, VarType.Float } },
            // Quest id, state, flag, step (criteria) id, next talk quest, loop quest, scene id, x, y, z.
            new object[] { "QuestRecord", new[] { VarType.Int64, VarType.Byte, VarType.Byte, VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int, VarType.Float, VarType.Float, VarType.Float } },
            // Criteria id, state, progress, total, quest id, team state, description key.
            new object[] { "QuestCriteriaRecord", new[] { VarType.Int64, VarType.Byte, VarType.Word, VarType.Word, VarType.Int64, VarType.Int, VarType.String } },
            // Quest id, loop quest id.
            new object[] { "QuestAcceptRecord", new[] { VarType.Int64, VarType.Int64 } },
            // Criteria id, scene id, npc id, x, y, z.
            new object[] { "QuestFlowNpcRecord", new[] { VarType.Int64, VarType.Int, VarType.Int64, VarType.Float, VarType.Float, VarType.Float } },
            // Cooldown type, last use, end and total time (ms).
            new object[] { "cool_down_rec", new[] { VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int64 } },
            // Buff id, shield amount.
            new object[] { "damage_absorb_rec", new[] { VarType.Int64, VarType.Int } },
            // Member guid, name, sex, level, fight value, online state, scene, job, vip level, main
            // scene, offline time, follow target, skill genre, fashion.
            new object[] { "team_rec", new[] { VarType.Int64, VarType.String, VarType.Int, VarType.Int, VarType.Int, VarType.Int, VarType.Int, VarType.Int, VarType.Int, VarType.Int, VarType.Int64, VarType.Int64, VarType.Int, VarType.String } },
            // Item id, count.
            new object[] { "item_drop_record", new[] { VarType.Int64, VarType.Int64 } },
            // Skill genre * 10 + tricks, the four skill bar slots, the rage skill.
            new object[] { "SkillColumnRecord", new[] { VarType.Int, VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int64, VarType.Int64 } },
            // A skill auto-combat may cast.
            new object[] { "automatic_combat_skills", new[] { VarType.Int64 } },
        };

        public static readonly ObjID PlayerId = new ObjID(1, 1);

        public int SceneId = 1001;
        public string SceneResource = "1001";
        public string PlayerResource = "10010001";
        public readonly List<string> Roles = new List<string> { "StandInRole" };
        /// <summary>Ids of the client messages received, in order.</summary>
        public readonly List<int> Received = new List<int>();
        /// <summary>
        /// The client messages received, in order, with their arguments: a custom message's values,
        /// for the other messages the body after the id as one user-data value. Locked with Received.
        /// </summary>
        public readonly List<KeyValuePair<int, VarList>> ReceivedArgs = new List<KeyValuePair<int, VarList>>();

        private TcpListener m_listener;
        private TcpListener m_gateway;
        private readonly List<NetworkStream> m_clients = new List<NetworkStream>();
        /// <summary>The role each account has in the scene.</summary>
        private readonly Dictionary<string, string> m_inWorld = new Dictionary<string, string>();
        private long m_casts;

        public int Port { get; private set; }
        public int GatewayPort { get; private set; }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0: any free port; see Port and GatewayPort).
        /// </summary>
        public static GameServerStandIn Start(int port = 0, int gatewayPort = 0)
        {
            GameServerStandIn server = new GameServerStandIn();
            server.m_listener = new TcpListener(IPAddress.Loopback, port);
            server.m_listener.Start();
            server.Port = ((IPEndPoint)server.m_listener.LocalEndpoint).Port;
            server.m_gateway = new TcpListener(IPAddress.Loopback, gatewayPort);
            server.m_gateway.Start();
            server.GatewayPort = ((IPEndPoint)server.m_gateway.LocalEndpoint).Port;
            Background(server.AcceptGame);
            Background(server.AcceptGateway);
            return server;
        }

        public void Stop()
        {
            m_listener.Stop();
            m_gateway.Stop();
            DropClients();
        }

        /// <summary>
        /// Closes every client connection (the client sees the connection drop).
        /// </summary>
        public void DropClients()
        {
            lock (m_clients)
            {
                foreach (NetworkStream s in m_clients) s.Close();
                m_clients.Clear();
            }
        }

        private static void Background(ThreadStart run)
        {
            Thread t = new Thread(run);
            t.IsBackground = true;
            t.Start();
        }

        private void AcceptGateway()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_gateway.AcceptTcpClient();
                    Background(() =>
                    {
                        try
                        {
                            using (client)
                            {
                                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                                string line = reader.ReadLine();
                                string answer = line != null && line.Trim() == "svrlist" ? "svrlist 127.0.0.1 " + Port : "version_error";
                                byte[] bytes = Encoding.UTF8.GetBytes(answer + "\r\n");
                                client.GetStream().Write(bytes, 0, bytes.Length);
                                reader.ReadLine();
                            }
                        }
                        catch (Exception) { }
                    });
                }
            }
            catch (Exception) { }
        }

        private void AcceptGame()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    lock (m_clients) m_clients.Add(stream);
                    Background(() => Serve(stream));
                }
            }
            catch (Exception) { }
        }

        private void Serve(NetworkStream stream)
        {
            string account = string.Empty;
            // The cool-down types in the role's cool_down_rec, in row order (empty in a scene entered
            // on login or role choice).
            List<long> cooling = new List<long>();
            try
            {
                Send(stream, Body(GlobalServerMsg.SERVER_SET_ENCODE));
                while (true)
                {
                    byte[] body = ReadFrame(stream);
                    if (body == null || body.Length == 0) break;
                    StreamByteReader r = new StreamByteReader(body, 0, body.Length);
                    int id = (int)r.ReadUInt8();
                    VarList args = new VarList();
                    if (id == GlobalClineMsgId.CLIENT_CUSTOM)
                    {
                        StreamByteReader values = new StreamByteReader(body, 1, body.Length - 1);
                        values.ReadVarList(args, values.ReadInt16());
                    }
                    else args.AddUserData(body.Skip(1).ToArray());
                    lock (Received)
                    {
                        Received.Add(id);
                        ReceivedArgs.Add(new KeyValuePair<int, VarList>(id, args));
                    }
                    switch (id)
                    {
                        case GlobalClineMsgId.CLIENT_LOGIN: cooling.Clear(); account = Login(stream, r); break;
                        case GlobalClineMsgId.CLIENT_CHOOSE_ROLE: cooling.Clear(); EnterScene(stream, r.ReadString(), account); break;
                        case GlobalClineMsgId.CLIENT_CREATE_ROLE:
                            r.ReadInt32(); r.ReadInt8();
                            string name = r.ReadString();
                            lock (Roles) Roles.Add(name.Length > 0 ? name : "Guide" + Roles.Count);
                            SendRoles(stream);
                            break;
                        case GlobalClineMsgId.CLIENT_DELETE_ROLE:
                            lock (Roles) Roles.Remove(r.ReadString());
                            SendRoles(stream);
                            break;
                        case GlobalClineMsgId.CLIENT_CUSTOM:
                            if (args.GetCount() > 0 && args.GetInt(0) == CustomHeader.CLIENT_CUSTOMMSG_HEART_BEAT) Send(stream, Custom(CallbackDefine.SERVER_CUSTOMMSG_HEART_BEAT));
                            else if (args.GetCount() > 9 && args.GetInt(0) == CustomHeader.CLIENT_CUSTOMMSG_USE_SKILL && BarSkills().Contains(args.GetInt64(1))) Cast(stream, args, cooling);
                            break;
                        case GlobalClineMsgId.CLIENT_BEAT: Send(stream, Body(GlobalServerMsg.SERVER_IDLE)); break;
                        // The scene's other objects come once the client has loaded the scene: a monster
                        // of a force hostile to the role's and a task NPC of a friendly one (force table),
                        // then the scene's day or night (scene table; 0 there is day).
                        case GlobalClineMsgId.CLIENT_READY:
                            AddObject(stream, new ObjID(2, 1), (int)GameDefine.UnitObjectType.UnitObjectType_Npc, 20001L, "20001", "StandInNpc", string.Empty, "NormalNpc", (int)GameDefine.eUnitObjectNpcType.Monster, RoleForceRelation("Hostile"));
                            AddObject(stream, new ObjID(3, 1), (int)GameDefine.UnitObjectType.UnitObjectType_Npc, 20002L, "20002", "StandInNpc2", string.Empty, "NormalNpc", (int)GameDefine.eUnitObjectNpcType.ItaskNpc, RoleForceRelation("Friendly"));
                            Send(stream, Custom(CustomHeader.SERVER_CUSTOMMSG_GAMETIME, 2, Math.Max((int)DayNightType.DayNightType_Day, Convert.ToInt32(ConfigValue("scene", SceneId, "DayOrNight"))), 0));
                            break;
                    }
                }
            }
            catch (Exception) { }
            lock (m_clients) m_clients.Remove(stream);
            stream.Close();
        }

        /// <summary>
        /// Accepts a login whose token is a login string the account stand-in issued; otherwise
        /// answers MGS_ERR_LOGIN_STRING_INVALID.
        /// </summary>
        private string Login(NetworkStream stream, StreamByteReader r)
        {
            r.ReadInt32();
            string account = r.ReadString();
            string password = r.ReadString();
            string token = r.ReadString();
            if (!AccountServiceStandIn.CheckLoginString(token))
            {
                Send(stream, Body(GlobalServerMsg.SERVER_ERROR_CODE, w => w.WriteInt32((int)ErrCode.MGS_ERR_LOGIN_STRING_INVALID)));
                return string.Empty;
            }
            Send(stream, Body(GlobalServerMsg.SERVER_PROPERTY_TABLE, w =>
            {
                w.WriteString("standin-props");
                w.WriteUInt16((uint)PropTable.Length);
                foreach (object[] p in PropTable) { w.WriteString((string)p[0]); w.WriteInt8((int)p[1]); }
            }));
            Send(stream, Body(GlobalServerMsg.SERVER_RECORD_TABLE, w =>
            {
                w.WriteString("standin-records");
                w.WriteUInt16((uint)RecTable.Length);
                foreach (object[] rec in RecTable)
                {
                    w.WriteString((string)rec[0]);
                    int[] cols = (int[])rec[1];
                    w.WriteUInt16((uint)cols.Length);
                    foreach (int c in cols) w.WriteInt8(c);
                }
            }));
            Send(stream, Body(GlobalServerMsg.SERVER_LOGIN_STRING, w => { w.WriteString(token); w.WriteString(account); }));
            string role;
            lock (m_inWorld) m_inWorld.TryGetValue(account, out role);
            if (role != null) EnterScene(stream, role, account);
            else SendRoles(stream);
            return account;
        }

        private void SendRoles(NetworkStream stream)
        {
            string[] roles;
            lock (Roles) roles = Roles.ToArray();
            Send(stream, Body(GlobalServerMsg.SERVER_LOGIN_SUCCEED, w =>
            {
                w.WriteUInt16((uint)roles.Length);
                for (int i = 0; i < roles.Length; ++i)
                {
                    w.WriteInt32(i); w.WriteInt32(0); w.WriteString(roles[i]); w.WriteString("PlayerTemp,0;Level,10");
                    w.WriteInt32(0); w.WriteDouble(0); w.WriteString(string.Empty);
                }
            }));
        }

        private void EnterScene(NetworkStream stream, string role, string account)
        {
            lock (m_inWorld) m_inWorld[account] = role;
            Send(stream, Body(GlobalServerMsg.SERVER_ENTRY_SCENE, w =>
            {
                w.WriteObject(PlayerId);
                Props(w, "ID", SceneId, "SceneType", ConfigValue("scene", SceneId, "SceneType"), "Resource", SceneResource);
            }));
            AddObject(stream, PlayerId, (int)GameDefine.UnitObjectType.UnitObjectType_Player, 10001L, PlayerResource, role, account, string.Empty, 0, RoleForce());
            // A buff for 30 s from now and a quest being done in this scene.
            VarList buff = new VarList();
            buff.AddInt64(1001); buff.AddInt64(1); buff.AddInt64(0); buff.AddInt64(0);
            buff.AddInt64(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 30000); buff.AddInt(0); buff.AddInt(1); buff.AddFloat(0f);
            Send(stream, RecordAddRow(PlayerId, "buff_rec", buff));
            VarList quest = new VarList();
            quest.AddInt64(100); quest.AddInt((int)Quest.STATE.QUEST_STATE_DOING); quest.AddInt(0); quest.AddInt64(0); quest.AddInt64(0);
            quest.AddInt64(0); quest.AddInt(SceneId); quest.AddFloat(0f); quest.AddFloat(0f); quest.AddFloat(0f);
            Send(stream, RecordAddRow(PlayerId, "QuestRecord", quest));
            // The skill bar (the row of genre 1, tricks 0: the role's defaults), each of its skills
            // marked for auto-combat.
            long[] skills = BarSkills();
            VarList bar = new VarList();
            bar.AddInt(10);
            for (int i = 0; i < 5; ++i) bar.AddInt64(i < skills.Length ? skills[i] : 0L);
            Send(stream, RecordAddRow(PlayerId, "SkillColumnRecord", bar));
            foreach (long skill in skills)
            {
                VarList mark = new VarList();
                mark.AddInt64(skill);
                Send(stream, RecordAddRow(PlayerId, "automatic_combat_skills", mark));
            }
            Send(stream, Custom(CallbackDefine.SERVER_CUSTOMMSG_PLAYER_ONREADY));
        }

        /// <summary>
        /// The role's skills (job 1): the skill_info rows of its job but the normal attacks (SkillType 1),
        /// the first four for the bar.
        /// </summary>
        private static long[] BarSkills()
        {
            return ConfigTable("skill_info").Where(e => (string)e.Attribute("Job") == "1" && (string)e.Attribute("SkillType") != "1")
                .Select(e => Convert.ToInt64(e.Attribute("ID").Value)).Take(4).ToArray();
        }

        /// <summary>
        /// A cast's success (702) for a cast (custom 200: skill, position, angle, target point, target
        /// object) to its caster: a new cast id, the skill, the role, then the target object (mode 1)
        /// or, without one, the target point (mode 2). Then the skill's cool-down (its skill_main row's
        /// CoolDownType, from now for its CoolDownValue ms): a new cool_down_rec row for a type not in
        /// the record yet, else new times in that type's row.
        /// </summary>
        private void Cast(NetworkStream stream, VarList cast, List<long> cooling)
        {
            long id = Interlocked.Increment(ref m_casts), skill = cast.GetInt64(1);
            ObjID target = cast.GetObject(9);
            Send(stream, target.IsNull() ? Custom(CallbackDefine.SERVER_CUSTOMMSG_SKILL_SUCCESS, id, skill, PlayerId, 2, cast.GetFloat(6), cast.GetFloat(7), cast.GetFloat(8))
                : Custom(CallbackDefine.SERVER_CUSTOMMSG_SKILL_SUCCESS, id, skill, PlayerId, 1, target));
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), total = Convert.ToInt64(ConfigValue("skill_main", skill, "CoolDownValue"));
            long[] cd = { Convert.ToInt64(ConfigValue("skill_main", skill, "CoolDownType")), now, now + total, total };
            int row = cooling.IndexOf(cd[0]);
            if (row >= 0)
            {
                for (int col = 1; col < cd.Length; ++col) Send(stream, RecordGrid(PlayerId, "cool_down_rec", row, col, new Var(VarType.Int64, cd[col])));
                return;
            }
            cooling.Add(cd[0]);
            VarList added = new VarList();
            foreach (long value in cd) added.AddInt64(value);
            Send(stream, RecordAddRow(PlayerId, "cool_down_rec", added));
        }

        /// <summary>
        /// An object at full health. An NPC (npcType > 0) is fighting (CurState ATTACK, so that it can
        /// be targeted) and has the npc table's level; the role is level 10. Health and the combat
        /// stats grow with the level.
        /// </summary>
        private void AddObject(NetworkStream stream, ObjID ident, int type, long config, string resource, string name, string account, string script, int npcType, int force)
        {
            string npcLevel = npcType > 0 ? ConfigValue("npc", config, "Level") : null;
            int level = npcLevel != null ? Convert.ToInt32(npcLevel) : 10;
            List<object> props = new List<object> { "Type", type, "ConfigID", config, "Resource", resource, "Name", name, "Level", level,
                "Sex", 1, "Job", 1, "MoveSpeed", 5f, "HpRatio", 1f, "RGuid", (long)ident.m_nIdent, "Account", account, "Script", script, "NpcType", npcType,
                "Hp", level * 100L, "MaxHp", level * 100L, "CurState", npcType > 0 ? (int)GameDefine.WarkLogicState.ATTACK : 0, "Force", force,
                "PKStatus", 1, "DefaultHide", 0, "GrayStatus", 0, "TeamID", 0, "GuildGuid", 0L, "ForceState", 0, "ActionState", 0 };
            foreach (string stat in BattleStats) props.AddRange(new object[] { stat, level });
            // The role's jump speeds, which no table gives (own rule): up 10 and 8 a second, 5 ahead;
            // its jump step (0: on the ground); its roll charges (own rule too): 3 of 3.
            if (type == (int)GameDefine.UnitObjectType.UnitObjectType_Player) props.AddRange(new object[] { "JumpStep1Speed", 10f, "JumpStep2Speed", 8f, "JumpSpeed", 5f, "JumpStep", 0, "Charge", 3, "MaxCharge", 3 });
            Send(stream, ObjectAdd(ident, ident.m_nIdent * 2f, ident.m_nIdent * 2f, props.ToArray()));
        }

        /// <summary>The role's force: the force table's first.</summary>
        private static int RoleForce()
        {
            return Convert.ToInt32(ConfigTable("force").First().Attribute("ID").Value);
        }

        /// <summary>The first force that the role's force lists as relation ("Hostile", "Friendly").</summary>
        private static int RoleForceRelation(string relation)
        {
            return Convert.ToInt32(ConfigValue("force", RoleForce(), relation).Split(',')[0]);
        }

        /// <summary>The rows of a config table (assets/Resources/Config/table.xml).</summary>
        private static IEnumerable<XElement> ConfigTable(string table)
        {
            return XDocument.Load(Path.Combine(UnityEngine.Application.dataPath, "Resources", "Config", table + ".xml")).Root.Elements();
        }

        /// <summary>The attribute of the config table's row with that ID, or null.</summary>
        private static string ConfigValue(string table, object id, string attribute)
        {
            XElement row = ConfigTable(table).FirstOrDefault(e => (string)e.Attribute("ID") == id.ToString());
            return row == null ? null : (string)row.Attribute(attribute);
        }

        #region messages (public for tests)

        /// <summary>Sends a body to every connected client.</summary>
        public void Push(byte[] body)
        {
            NetworkStream[] clients;
            lock (m_clients) clients = m_clients.ToArray();
            foreach (NetworkStream s in clients)
            {
                try { Send(s, body); } catch (Exception) { }
            }
        }

        /// <summary>An object coming into the scene at (x, 0, z), with its properties.</summary>
        public static byte[] ObjectAdd(ObjID ident, float x, float z, params object[] nameValues)
        {
            return Body(GlobalServerMsg.SERVER_ADD_OBJECT, w =>
            {
                w.WriteObject(ident);
                w.WriteFloat(x); w.WriteFloat(0f); w.WriteFloat(z); w.WriteFloat(0f);
                Props(w, nameValues);
            });
        }

        public static byte[] ObjectRemove(ObjID ident)
        {
            return Body(GlobalServerMsg.SERVER_REMOVE_OBJECT, w => w.WriteObject(ident));
        }

        public static byte[] ObjectProperty(ObjID ident, params object[] nameValues)
        {
            return Body(GlobalServerMsg.SERVER_OBJECT_PROPERTY, w => { w.WriteObject(ident); Props(w, nameValues); });
        }

        public static byte[] RecordAddRow(ObjID owner, string rec, VarList row)
        {
            return Body(GlobalServerMsg.SERVER_RECORD_ADDROW, w =>
            {
                w.WriteObject(owner);
                w.WriteUInt16((uint)RecIndex(rec));
                w.WriteInt32(-1);
                w.WriteUInt16(1);
                int[] cols = Columns(rec);
                for (int i = 0; i < row.GetCount(); ++i) w.WriteValue(TypedVar(cols[i], row.GetVar(i).Data));
            });
        }

        public static byte[] RecordRemoveRow(ObjID owner, string rec, int row)
        {
            return Body(GlobalServerMsg.SERVER_RECORD_DELROW, w => { w.WriteObject(owner); w.WriteUInt16((uint)RecIndex(rec)); w.WriteInt32(row); });
        }

        public static byte[] RecordGrid(ObjID owner, string rec, int row, int col, Var value)
        {
            return Body(GlobalServerMsg.SERVER_RECORD_GRID, w =>
            {
                w.WriteObject(owner);
                w.WriteUInt16((uint)RecIndex(rec));
                w.WriteUInt16(1);
                w.WriteInt32(row);
                w.WriteUInt8((uint)col);
                w.WriteValue(TypedVar(Columns(rec)[col], value.Data));
            });
        }

        /// <summary>The login queue: the client's place in it (0 or less: the queue has ended).</summary>
        public static byte[] Queue(int queue, int position)
        {
            return Body(GlobalServerMsg.SERVER_QUEUE, w => { w.WriteInt32(queue); w.WriteInt32(position); });
        }

        public static byte[] ErrorCode(ErrCode code)
        {
            return Body(GlobalServerMsg.SERVER_ERROR_CODE, w => w.WriteInt32((int)code));
        }

        /// <summary>A container (view) of the role's: its id and number of slots.</summary>
        public static byte[] CreateView(int view, int capacity)
        {
            return Body(GlobalServerMsg.SERVER_CREATE_VIEW, w => { w.WriteUInt16((uint)view); w.WriteUInt16((uint)capacity); });
        }

        public static byte[] DeleteView(int view)
        {
            return Body(GlobalServerMsg.SERVER_DELETE_VIEW, w => w.WriteUInt16((uint)view));
        }

        /// <summary>The view's own properties (LockedSize).</summary>
        public static byte[] ViewProperty(int view, params object[] nameValues)
        {
            return Body(GlobalServerMsg.SERVER_VIEW_PROPERTY, w => { w.WriteUInt16((uint)view); Props(w, nameValues); });
        }

        /// <summary>An object put in a view's slot, with its properties (ConfigID, Amount, UniqueID, ...).</summary>
        public static byte[] ViewAdd(int view, int slot, params object[] nameValues)
        {
            return Body(GlobalServerMsg.SERVER_VIEW_ADD, w => { w.WriteUInt16((uint)view); w.WriteUInt16((uint)slot); Props(w, nameValues); });
        }

        /// <summary>Changed properties of the object in a view's slot.</summary>
        public static byte[] ViewChange(int view, int slot, params object[] nameValues)
        {
            return Body(GlobalServerMsg.SERVER_VIEW_CHANGE, w => { w.WriteUInt16((uint)view); w.WriteUInt16((uint)slot); Props(w, nameValues); });
        }

        public static byte[] ViewRemove(int view, int slot)
        {
            return Body(GlobalServerMsg.SERVER_VIEW_REMOVE, w => { w.WriteUInt16((uint)view); w.WriteUInt16((uint)slot); });
        }

        /// <summary>A custom message: [id, ObjID.zero, payload...].</summary>
        public static byte[] Custom(int id, params object[] payload)
        {
            VarList args = new VarList();
            args.AddInt(id);
            args.AddObject(ObjID.zero);
            foreach (object o in payload)
            {
                if (o is int) args.AddInt((int)o);
                else if (o is long) args.AddInt64((long)o);
                else if (o is float) args.AddFloat((float)o);
                else if (o is double) args.AddDouble((double)o);
                else if (o is bool) args.AddBool((bool)o);
                else if (o is ObjID) args.AddObject((ObjID)o);
                else args.AddString(o.ToString());
            }
            return Body(GlobalServerMsg.SERVER_CUSTOM, w =>
            {
                w.WriteUInt16((uint)args.GetCount());
                for (int i = 0; i < args.GetCount(); ++i) w.WriteVar(args.GetVar(i));
            });
        }

        private static int RecIndex(string rec)
        {
            for (int i = 0; i < RecTable.Length; ++i) if ((string)RecTable[i][0] == rec) return i;
            throw new ArgumentException("no record " + rec);
        }

        /// <summary>The record's column types.</summary>
        private static int[] Columns(string rec)
        {
            return (int[])RecTable[RecIndex(rec)][1];
        }

        /// <summary>Writes props from (name, value) pairs, typed by the property table.</summary>
        private static void Props(StreamByteWriter w, params object[] nameValues)
        {
            w.WriteUInt16((uint)(nameValues.Length / 2));
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                int index = Array.FindIndex(PropTable, p => (string)p[0] == (string)nameValues[i]);
                if (index < 0) throw new ArgumentException("no property " + nameValues[i]);
                w.WriteUInt16((uint)index);
                w.WriteValue(TypedVar((int)PropTable[index][1], nameValues[i + 1]));
            }
        }

        private static Var TypedVar(int type, object value)
        {
            if (type == VarType.Int64) return new Var(type, Convert.ToInt64(value));
            if (type == VarType.Int) return new Var(type, Convert.ToInt32(value));
            if (type == VarType.Float) return new Var(type, Convert.ToSingle(value));
            if (type == VarType.Byte) return new Var(type, Convert.ToByte(value));
            if (type == VarType.Word) return new Var(type, Convert.ToInt16(value));
            if (type == VarType.Object) return new Var(type, (ObjID)value);
            return new Var(type, value.ToString());
        }

        private static byte[] Body(GlobalServerMsg id, Action<StreamByteWriter> fill = null)
        {
            StreamByteWriter w = StreamByteWriter.Load(new byte[256], 256);
            w.WriteUInt8((uint)id);
            if (fill != null) fill(w);
            byte[] body = new byte[w.GetLength()];
            Array.Copy(w.GetData(), body, body.Length);
            return body;
        }

        #endregion

        private static void Send(NetworkStream stream, byte[] body)
        {
            byte[] frame = new byte[body.Length + 4];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            lock (stream) stream.Write(frame, 0, frame.Length);
        }

        private static byte[] ReadFrame(NetworkStream stream)
        {
            byte[] header = ReadFull(stream, 4);
            if (header == null) return null;
            int length = BitConverter.ToInt32(header, 0);
            if (length < 0 || length > UserSock.MAX_FRAME) return null;
            return ReadFull(stream, length);
        }

        private static byte[] ReadFull(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0) return null;
                got += n;
            }
            return buffer;
        }
    }
}
