/*
 * Every method hands its parameters to __Call unchanged and in declared order, with a Type array
 * naming the results it expects. Non-void methods cast element 0 of the returned array to their
 * own return type. Void methods pass Type.EmptyTypes and ignore what comes back. The methods share
 * only __Call and do not depend on one another.
 */
using System;
using UnityEngine;
using Slate;

namespace XLua
{
    /// <summary>
    /// The generated part of DelegateBridge for the hotfix delegates whose signatures use the game's own
    /// types: each __Gen_Delegate_ImpN calls the Lua function with the member's arguments (this first) and
    /// converts what it returns. Out parameters are not passed; they take the results after the return
    /// value.
    /// </summary>
    public partial class DelegateBridge
    {
        public IUnitObject __Gen_Delegate_Imp54(object p0)
        {
            // Element 0 is the first requested result; the cast throws InvalidCastException if the
            // value held there is of another type.
            return (IUnitObject)__Call(new Type[] { typeof(IUnitObject) }, p0)[0];
        }

        public Vector3 __Gen_Delegate_Imp503(object p0, ClientConstDefine.JUMP_STEP_MODE p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8)
        {
            // Unboxing to Vector3 means a null first result throws NullReferenceException rather
            // than yielding a zero vector; the mode enum and the eight floats follow p0 in the
            // same order.
            return (Vector3)__Call(new Type[] { typeof(Vector3) }, p0, p1, p2, p3, p4, p5, p6, p7, p8)[0];
        }

        public void __Gen_Delegate_Imp504(object p0, ClientConstDefine.JUMP_STEP_MODE p1, Vector3 p2)
        {
            // With no result types requested, nothing is read from the array __Call returns.
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public void __Gen_Delegate_Imp507(object p0, float p1, MoveComponent.JumpSpeedChangeState p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public MotionData __Gen_Delegate_Imp511(object p0)
        {
            return (MotionData)__Call(new Type[] { typeof(MotionData) }, p0)[0];
        }

        public HUDManager.HUDType __Gen_Delegate_Imp799(object p0)
        {
            // The unboxing cast needs the boxed value to be exactly HUDManager.HUDType or its
            // underlying type, so a differently typed result throws.
            return (HUDManager.HUDType)__Call(new Type[] { typeof(HUDManager.HUDType) }, p0)[0];
        }

        public void __Gen_Delegate_Imp800(object p0, HUDManager.HUDType p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public void __Gen_Delegate_Imp801(object p0, object p1, object p2, int p3, int p4, HUDManager.HUDType p5)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5);
        }

        public void __Gen_Delegate_Imp802(object p0, object p1, object p2, int p3, HUDManager.HUDType p4)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4);
        }

        public void __Gen_Delegate_Imp803(object p0, object p1, object p2, long p3, object p4, HUDManager.HUDType p5)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5);
        }

        public void __Gen_Delegate_Imp804(object p0, HUDManager.HUDType p1, bool p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public void __Gen_Delegate_Imp805(object p0, object p1, object p2, object p3, HUDAnimType p4, object p5)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5);
        }

        public HUDAnimType __Gen_Delegate_Imp806(object p0)
        {
            return (HUDAnimType)__Call(new Type[] { typeof(HUDAnimType) }, p0)[0];
        }

        public StoryPlayManager __Gen_Delegate_Imp958()
        {
            // No p0 is passed here, so the Lua function is called with no arguments at all.
            return (StoryPlayManager)__Call(new Type[] { typeof(StoryPlayManager) })[0];
        }

        public void __Gen_Delegate_Imp959(object p0, int p1, object p2, object p3, object p4, byte p5, int p6, int p7, object p8)
        {
            // The byte p5 keeps its position between the int arguments; reordering the parameters
            // would shift every value on the Lua side.
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5, p6, p7, p8);
        }

        public CGDataItem __Gen_Delegate_Imp960(object p0, object p1)
        {
            return (CGDataItem)__Call(new Type[] { typeof(CGDataItem) }, p0, p1)[0];
        }

        public Cutscene __Gen_Delegate_Imp961(object p0)
        {
            // The single Cutscene requested is the only result read.
            return (Cutscene)__Call(new Type[] { typeof(Cutscene) }, p0)[0];
        }
    }
}
