/*
 * String ids for the unit state machine. FSMComponent compares a state's FSMSTATE against these
 * and passes them to EnterState, so each value must stay distinct or the state queries would match
 * the wrong state.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FSMDefine
{
    public const string FSMSTATE_IDLE                = "FSMSTATE_IDLE";
    public const string FSMSTATE_RUN                 = "FSMSTATE_RUN";
    public const string FSMSTATE_ACT                 = "FSMSTATE_ACT";
    public const string FSMSTATE_CS                  = "FSMSTATE_CS";
    public const string FSMSTATE_ATTACK              = "FSMSTATE_ATTACK";
    public const string FSMSTATE_SKILL               = "FSMSTATE_SKILL";
    public const string FSMSTATE_HURT                = "FSMSTATE_HURT";
    public const string FSMSTATE_BUFF                = "FSMSTATE_BUFF";
    public const string FSMSTATE_JUMP                = "FSMSTATE_JUMP";
}
