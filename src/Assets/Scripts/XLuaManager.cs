using System;
using XLua;

// Holds the game's one LuaEnv, made with the generated registration.
public class XLuaManager
{
    static XLuaManager instance;

    public static XLuaManager Instance
    {
        get
        {
            if (instance == null) instance = new XLuaManager();
            return instance;
        }
    }

    LuaEnv luaEnv;

    public LuaEnv GetLuaEnv()
    {
        if (luaEnv == null || luaEnv.rawL == IntPtr.Zero) luaEnv = XLua.CSObjectWrap.XLuaGenAutoRegister.CreateLuaEnv();
        return luaEnv;
    }

    // Closes the LuaEnv; the next GetLuaEnv() makes a fresh one.
    public void Dispose()
    {
        if (luaEnv != null) luaEnv.Dispose();
        luaEnv = null;
    }
}
