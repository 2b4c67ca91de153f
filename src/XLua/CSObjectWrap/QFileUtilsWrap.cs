/*
 * Exposes the static file and directory helpers of QFileUtils to Lua as functions on its class
 * table. __Register binds each Lua name to a wrapper. Each wrapper reads strings, bytes or
 * DirectoryInfo objects from the Lua stack, calls the matching QFileUtils method, and pushes its
 * bool, string or byte result. CopyDir, DeleteDir and FindFile choose between two overloads by
 * checking the argument count and Lua types in a fixed order, and raise a Lua error when none
 * fits. Exceptions from every wrapper are caught and raised as Lua errors carrying the exception
 * text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using System.IO;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class QFileUtilsWrap
    {
        public QFileUtilsWrap()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As with the other wrappers, only the one stack value of a no-argument
                // constructor call is accepted.
                if (LuaAPI.lua_gettop(L) != 1)
                {
                    return LuaAPI.luaL_error(L, "invalid arguments to QFileUtils constructor!");
                }
                QFileUtils obj = new QFileUtils();
                translator.Push(L, obj);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_CopyDir_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int num = LuaAPI.lua_gettop(L);
                // The DirectoryInfo overload is tested first, so it wins whenever index 1 is
                // assignable to DirectoryInfo. A nil second argument is accepted and reaches
                // CopyDir as a null destination.
                if ((num == 2) && translator.Assignable<DirectoryInfo>(L, 1))
                {
                    if (LuaAPI.lua_isnil(L, 2) || (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        DirectoryInfo sourceDir = (DirectoryInfo)translator.GetObject(L, 1, typeof(DirectoryInfo));
                        string destinationDir = LuaAPI.lua_tostring(L, 2);
                        bool res = QFileUtils.CopyDir(sourceDir, destinationDir);
                        LuaAPI.lua_pushboolean(L, res);
                        return 1;
                    }
                }
                // Otherwise a string or nil at each index selects the string overload. For
                // example, CopyDir("a", "b") skips the first branch because "a" is not a
                // DirectoryInfo, and it lands here.
                if ((num == 2) && (LuaAPI.lua_isnil(L, 1) || (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)))
                {
                    if (LuaAPI.lua_isnil(L, 2) || (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        string sourceDir = LuaAPI.lua_tostring(L, 1);
                        string destinationDir = LuaAPI.lua_tostring(L, 2);
                        bool res = QFileUtils.CopyDir(sourceDir, destinationDir);
                        LuaAPI.lua_pushboolean(L, res);
                        return 1;
                    }
                }
                // This is reached for every other shape, such as one argument, three arguments, or
                // a number as the destination (a number has Lua type number, not string).
                return LuaAPI.luaL_error(L, "invalid arguments to QFileUtils.CopyDir!");
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_CreateDir_xlua_st_(IntPtr L)
        {
            try
            {
                // No count or type check is done here. A number is turned into its text by
                // lua_tostring, a missing or non-convertible argument gives null, and extra
                // arguments are ignored. The same holds for the other single-path wrappers.
                string dirPath = LuaAPI.lua_tostring(L, 1);
                bool res = QFileUtils.CreateDir(dirPath);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_CreateFile_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                bool res = QFileUtils.CreateFile(filePath);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_DeleteDir_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int num = LuaAPI.lua_gettop(L);
                // A lone DirectoryInfo selects the overload that returns nothing, so the Lua
                // caller gets no result, unlike the path form below.
                if ((num == 1) && translator.Assignable<DirectoryInfo>(L, 1))
                {
                    DirectoryInfo dir = (DirectoryInfo)translator.GetObject(L, 1, typeof(DirectoryInfo));
                    QFileUtils.DeleteDir(dir);
                    return 0;
                }
                // The path overload needs exactly two arguments, and the flag must have Lua type
                // boolean. DeleteDir("x", 1) fails the first test on count and this one on the
                // flag's type, so it ends in the error below.
                if ((num == 2) && (LuaAPI.lua_isnil(L, 1) || (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)))
                {
                    if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                    {
                        string dirPath = LuaAPI.lua_tostring(L, 1);
                        bool subDirDelete = LuaAPI.lua_toboolean(L, 2);
                        bool res = QFileUtils.DeleteDir(dirPath, subDirDelete);
                        LuaAPI.lua_pushboolean(L, res);
                        return 1;
                    }
                }
                return LuaAPI.luaL_error(L, "invalid arguments to QFileUtils.DeleteDir!");
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_DeleteFile_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                bool res = QFileUtils.DeleteFile(filePath);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Exists_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                bool res = QFileUtils.Exists(filePath);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ExistsDir_xlua_st_(IntPtr L)
        {
            try
            {
                string dirPath = LuaAPI.lua_tostring(L, 1);
                bool res = QFileUtils.ExistsDir(dirPath);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_FindFile_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int num = LuaAPI.lua_gettop(L);
                // Unlike CopyDir, the string overload is tested before the DirectoryInfo one here.
                // A nil first argument therefore always takes this branch and passes a null
                // directory path.
                if ((num == 2) && (LuaAPI.lua_isnil(L, 1) || (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)))
                {
                    if (LuaAPI.lua_isnil(L, 2) || (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        string directoryPath = LuaAPI.lua_tostring(L, 1);
                        string fileName = LuaAPI.lua_tostring(L, 2);
                        bool res = QFileUtils.FindFile(directoryPath, fileName);
                        LuaAPI.lua_pushboolean(L, res);
                        return 1;
                    }
                }
                // With a DirectoryInfo first, the second value, a string or nil, goes to the other
                // FindFile overload.
                if ((num == 2) && translator.Assignable<DirectoryInfo>(L, 1))
                {
                    if (LuaAPI.lua_isnil(L, 2) || (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        DirectoryInfo dirPath = (DirectoryInfo)translator.GetObject(L, 1, typeof(DirectoryInfo));
                        string extension = LuaAPI.lua_tostring(L, 2);
                        bool res = QFileUtils.FindFile(dirPath, extension);
                        LuaAPI.lua_pushboolean(L, res);
                        return 1;
                    }
                }
                // This is reached when the count is not two or the types match neither branch, for
                // example a number as the second argument.
                return LuaAPI.luaL_error(L, "invalid arguments to QFileUtils.FindFile!");
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Read_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                string result = QFileUtils.Read(filePath);
                // The text read from the file is returned to Lua as a string.
                LuaAPI.lua_pushstring(L, result);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ReadBinary_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                byte[] result = QFileUtils.ReadBinary(filePath);
                // The byte array is pushed as a Lua string, which can hold any bytes including
                // zeros. Passing that string to WriteBytes hands the same bytes back.
                LuaAPI.lua_pushstring(L, result);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_ReadLine_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                string result = QFileUtils.ReadLine(filePath);
                LuaAPI.lua_pushstring(L, result);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type t = typeof(QFileUtils);
            // All-zero counts leave the instance tables empty. Instances expose no members to Lua,
            // and every function lives on the class table.
            Utils.BeginObjectRegister(t, L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(t, L, translator, null, null, null, null, null);
            // The class table is sized for 15 fields, one more than the 14 functions registered
            // after this call.
            Utils.BeginClassRegister(t, L, new LuaCSFunction(QFileUtilsWrap.__CreateInstance), 15, 0, 0);
            // CLS_IDX refers to the class table that BeginClassRegister left on the stack, so
            // every RegisterFunc must stay between it and EndClassRegister. The string given here
            // is the name Lua code calls, such as QFileUtils.Exists(path).
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Exists", new LuaCSFunction(QFileUtilsWrap._m_Exists_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ExistsDir", new LuaCSFunction(QFileUtilsWrap._m_ExistsDir_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateDir", new LuaCSFunction(QFileUtilsWrap._m_CreateDir_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateFile", new LuaCSFunction(QFileUtilsWrap._m_CreateFile_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Read", new LuaCSFunction(QFileUtilsWrap._m_Read_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReadBinary", new LuaCSFunction(QFileUtilsWrap._m_ReadBinary_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReadLine", new LuaCSFunction(QFileUtilsWrap._m_ReadLine_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Write", new LuaCSFunction(QFileUtilsWrap._m_Write_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteBytes", new LuaCSFunction(QFileUtilsWrap._m_WriteBytes_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "WriteLine", new LuaCSFunction(QFileUtilsWrap._m_WriteLine_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CopyDir", new LuaCSFunction(QFileUtilsWrap._m_CopyDir_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteFile", new LuaCSFunction(QFileUtilsWrap._m_DeleteFile_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteDir", new LuaCSFunction(QFileUtilsWrap._m_DeleteDir_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "FindFile", new LuaCSFunction(QFileUtilsWrap._m_FindFile_xlua_st_));
            Utils.EndClassRegister(t, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Write_xlua_st_(IntPtr L)
        {
            try
            {
                // Both arguments go through lua_tostring, so nil content arrives as null and
                // numeric content is passed as its text form.
                string path = LuaAPI.lua_tostring(L, 1);
                string content = LuaAPI.lua_tostring(L, 2);
                bool res = QFileUtils.Write(path, content);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_WriteBytes_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                // The content is taken as raw bytes rather than text, so a Lua string with
                // embedded zero bytes reaches WriteBytes intact.
                byte[] bytes = LuaAPI.lua_tobytes(L, 2);
                bool res = QFileUtils.WriteBytes(filePath, bytes);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_WriteLine_xlua_st_(IntPtr L)
        {
            try
            {
                string filePath = LuaAPI.lua_tostring(L, 1);
                string content = LuaAPI.lua_tostring(L, 2);
                // This wrapper converts its arguments exactly like Write and differs only in
                // calling QFileUtils.WriteLine.
                bool res = QFileUtils.WriteLine(filePath, content);
                LuaAPI.lua_pushboolean(L, res);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }
    }
}
