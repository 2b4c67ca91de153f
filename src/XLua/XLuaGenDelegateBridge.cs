/*
 * Every method passes p0 and its other parameters unchanged to __Call, along with the result types
 * it expects: Type.EmptyTypes when it returns void, otherwise a single type whose value it takes
 * from element 0 of the returned array. None of these signatures has an out parameter, so no
 * method reads more than one element. Object parameters are handed on as they are, and int, bool,
 * float and double parameters go by value.
 */
using System;

namespace XLua
{
    /// <summary>
    /// The generated part of DelegateBridge for the hotfix delegates whose signatures use only C# built-in
    /// types: each __Gen_Delegate_ImpN calls the Lua function with the member's arguments (this first) and
    /// converts what it returns. Out parameters are not passed; they take the results after the return
    /// value.
    /// </summary>
    public partial class DelegateBridge
    {
        public void __Gen_Delegate_Imp10(object p0)
        {
            __Call(Type.EmptyTypes, p0);
        }

        public void __Gen_Delegate_Imp51(object p0, bool p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public void __Gen_Delegate_Imp55(object p0, object p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public int __Gen_Delegate_Imp56(object p0)
        {
            // Unboxing needs element 0 to be exactly a boxed int: a boxed long or double throws
            // InvalidCastException, and a null throws NullReferenceException, rather than being
            // converted.
            return (int)__Call(new Type[] { typeof(int) }, p0)[0];
        }

        public void __Gen_Delegate_Imp57(object p0, int p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public void __Gen_Delegate_Imp59(object p0, object p1, object p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public bool __Gen_Delegate_Imp64(object p0)
        {
            return (bool)__Call(new Type[] { typeof(bool) }, p0)[0];
        }

        public string __Gen_Delegate_Imp65(object p0)
        {
            // A string cast lets a null element 0 through as null, unlike the value-type casts in
            // this class, which throw on null.
            return (string)__Call(new Type[] { typeof(string) }, p0)[0];
        }

        public void __Gen_Delegate_Imp447(object p0, object p1, int p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public float __Gen_Delegate_Imp460(object p0)
        {
            return (float)__Call(new Type[] { typeof(float) }, p0)[0];
        }

        public void __Gen_Delegate_Imp461(object p0, float p1)
        {
            __Call(Type.EmptyTypes, p0, p1);
        }

        public void __Gen_Delegate_Imp483(object p0, int p1, bool p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public float __Gen_Delegate_Imp506(object p0, float p1, float p2, float p3)
        {
            return (float)__Call(new Type[] { typeof(float) }, p0, p1, p2, p3)[0];
        }

        public int __Gen_Delegate_Imp509(object p0, double p1)
        {
            // The argument is a double but the result is an int, and the cast still needs a boxed
            // int, so a number left as a double in element 0 would throw.
            return (int)__Call(new Type[] { typeof(int) }, p0, p1)[0];
        }

        public void __Gen_Delegate_Imp513(object p0, bool p1, bool p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public void __Gen_Delegate_Imp518(object p0, int p1, int p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }

        public void __Gen_Delegate_Imp570(object p0, object p1, object p2, object p3)
        {
            __Call(Type.EmptyTypes, p0, p1, p2, p3);
        }

        public void __Gen_Delegate_Imp749(object p0, bool p1, int p2)
        {
            __Call(Type.EmptyTypes, p0, p1, p2);
        }
    }
}
