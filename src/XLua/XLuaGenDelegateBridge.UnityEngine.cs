/*
 * Each method passes the receiver p0 and its other parameters to __Call, together with an array of
 * the types it wants back. Methods that return void pass Type.EmptyTypes and do not read the
 * returned array; the others read element 0 and cast it to their return type. Imp508 is the only
 * method with an out parameter: it asks for two result types, so its array holds the return value
 * at 0 and p2's value at 1. Value-type results (Vector3, bool) are unboxed, which throws if the
 * element is null or of another type. Class results (Transform, List<Vector3> and the components)
 * let a null through.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace XLua
{
    /// <summary>
    /// The generated part of DelegateBridge for the hotfix delegates whose signatures use engine types:
    /// each __Gen_Delegate_ImpN calls the Lua function with the member's arguments (this first) and
    /// converts what it returns. Out parameters are not passed; they take the results after the return
    /// value.
    /// </summary>
    public partial class DelegateBridge
    {
        public Vector3 __Gen_Delegate_Imp259(object p0)
        {
            return (Vector3)__Call(new Type[] { typeof(Vector3) }, p0)[0];
        }

        public Transform __Gen_Delegate_Imp451(object p0)
        {
            return (Transform)__Call(new Type[] { typeof(Transform) }, p0)[0];
        }

        public void __Gen_Delegate_Imp477(object p0, Vector3 p1, Vector3 p2, float p3)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3);
        }

        public void __Gen_Delegate_Imp484(object p0, Vector3 p1, float p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public void __Gen_Delegate_Imp489(object p0, Vector3 p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public Vector3 __Gen_Delegate_Imp490(object p0, Vector3 p1)
        {
            return (Vector3)__Call(new Type[] { typeof(Vector3) }, p0, p1)[0];
        }

        public CharacterController __Gen_Delegate_Imp499(object p0)
        {
            return (CharacterController)__Call(new Type[] { typeof(CharacterController) }, p0)[0];
        }

        public List<Vector3> __Gen_Delegate_Imp500(object p0)
        {
            return (List<Vector3>)__Call(new Type[] { typeof(List<Vector3>) }, p0)[0];
        }

        public void __Gen_Delegate_Imp501(object p0, Vector3 p1, float p2, bool p3, bool p4)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4);
        }

        public Vector3 __Gen_Delegate_Imp502(object p0, Vector3 p1, float p2)
        {
            return (Vector3)__Call(new Type[] { typeof(Vector3) }, p0, p1, p2)[0];
        }

        public void __Gen_Delegate_Imp505(object p0, Vector3 p1, float p2, float p3)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3);
        }

        public Vector3 __Gen_Delegate_Imp508(object p0, Vector3 p1, out bool p2, bool p3, bool p4, bool p5)
        {
            // p2 is left out of the argument list, so Lua gets five arguments (p0, p1, p3, p4, p5)
            // while the type array asks for two results.
            object[] __gen_ret = __Call(new Type[] { typeof(Vector3), typeof(bool) }, p0, p1, p3, p4, p5);
            // C# needs p2 assigned before the method returns; a missing element 1, or one that is
            // not a boxed bool, makes this unboxing throw before anything is returned.
            p2 = (bool)__gen_ret[1];
            return (Vector3)__gen_ret[0];
        }

        public void __Gen_Delegate_Imp510(object p0, Vector3 p1, float p2, bool p3, bool p4, bool p5)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5);
        }

        public void __Gen_Delegate_Imp512(object p0, int p1, float p2, Vector3 p3, float p4, float p5)
        {
            // Arguments reach __Call in their declared order, so the int, float and Vector3 values
            // keep their places p1 to p5 after the receiver.
            __Call(Type.EmptyTypes, p0, p1, p2, p3, p4, p5);
        }

        public bool __Gen_Delegate_Imp514(object p0, Vector3 p1)
        {
            return (bool)__Call(new Type[] { typeof(bool) }, p0, p1)[0];
        }

        public RectTransform __Gen_Delegate_Imp639(object p0)
        {
            return (RectTransform)__Call(new Type[] { typeof(RectTransform) }, p0)[0];
        }

        public GameObject __Gen_Delegate_Imp651(object p0)
        {
            return (GameObject)__Call(new Type[] { typeof(GameObject) }, p0)[0];
        }

        public AudioSource __Gen_Delegate_Imp755(object p0)
        {
            return (AudioSource)__Call(new Type[] { typeof(AudioSource) }, p0)[0];
        }

        public Vector3 __Gen_Delegate_Imp807(object p0, Vector2 p1)
        {
            return (Vector3)__Call(new Type[] { typeof(Vector3) }, p0, p1)[0];
        }
    }
}
