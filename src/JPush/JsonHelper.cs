/*
 * Works around JsonUtility's lack of top-level array support by wrapping arrays or lists in a
 * serializable object with a single Items field, giving JSON of the form {"Items":[...]}.
 */
using System;
using UnityEngine;


namespace JPush
{
    public static class JsonHelper
    {
        public static T[] FromJson<T>(string json)
        {
            Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(json);
            return wrapper.Items;
        }

        public static string ToJson<T>(T[] array)
        {
            Wrapper<T> wrapper = new Wrapper<T>();
            wrapper.Items = array;
            return JsonUtility.ToJson(wrapper);
        }

        public static string ToJson<T>(System.Collections.Generic.List<T> list)
        {
            Wrapper<T> wrapper = new Wrapper<T>();
            // A null list throws here.
            wrapper.Items = list.ToArray();
            return JsonUtility.ToJson(wrapper);
        }

        public static string ToJson<T>(T[] array, bool prettyPrint)
        {
            Wrapper<T> wrapper = new Wrapper<T>();
            wrapper.Items = array;
            return JsonUtility.ToJson(wrapper, prettyPrint);
        }

        [Serializable]
        private class Wrapper<T>
        {
            /// <summary>
            /// The field name fixes the JSON key that FromJson expects.
            /// </summary>
            public T[] Items;
        }
    }
}
