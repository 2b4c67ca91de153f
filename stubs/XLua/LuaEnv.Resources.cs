// Stands in for xLua's built-in script loader over Unity's Resources: require 'a.b' reads the TextAsset
// Resources/a/b.lua (assets/Resources/a/b.lua.txt through the engine stand-in).
using UnityEngine;

namespace XLua
{
    public partial class LuaEnv
    {
        partial void AddBuiltinLoaders()
        {
            builtinLoaders.Add(LoadFromResources);
        }

        static byte[] LoadFromResources(ref string filepath)
        {
            string path = filepath.Replace('.', '/') + ".lua";
            TextAsset file = Resources.Load<TextAsset>(path);
            if (file == null) return null;
            filepath = path;
            return file.bytes;
        }
    }
}
