// Stand-in for xLua's XLua.LuaEnv (xLua is not here): one Lua 5.4 state (KeraLua) with CS, typeof and print as xLua sets them up.
using System;
using System.Text;
using KeraLua;
using KLua = KeraLua.Lua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public IntPtr rawL;
        public ObjectTranslator translator;
        public int errorFuncRef;
        readonly KLua state;
        LuaTable global;

        // Every C# function reaches Lua through wrap(): C# never raises a Lua error itself (see LuaDLL.Lua.luaL_error).
        const string InitChunk = @"
local SENT, raw_log, raw_invoke, raw_oget, raw_oset, raw_cget, raw_cset, raw_find, raw_gc, raw_tostr, raw_eq = ...
local rawequal, error, select, setmetatable, rawset, type, tostring = rawequal, error, select, setmetatable, rawset, type, tostring
local concat, traceback = table.concat, debug.traceback

local function chk(a, ...)
  if rawequal(a, SENT) then error((...), 0) end
  return a, ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local function mk(id) return function(...) return chk(raw_invoke(id, ...)) end end
local oget, oset, cget, cset, find, log, tostr, eq =
  wrap(raw_oget), wrap(raw_oset), wrap(raw_cget), wrap(raw_cset), wrap(raw_find), wrap(raw_log), wrap(raw_tostr), wrap(raw_eq)

local function objmeta(meta, methods, getters, setters, csidx, csnewidx)
  meta.__index = function(obj, k)
    local v = methods[k]
    if v ~= nil then return v end
    local g = getters[k]
    if g ~= nil then return g(obj) end
    if csidx ~= nil then
      local ok, r = csidx(obj, k)
      if ok then return r end
    end
    return oget(obj, k, methods, getters)
  end
  meta.__newindex = function(obj, k, v)
    local s = setters[k]
    if s ~= nil then s(obj, v) return end
    if csnewidx ~= nil and csnewidx(obj, k, v) then return end
    oset(obj, k, v, setters)
  end
  meta.__gc = raw_gc
  if meta.__tostring == nil then meta.__tostring = tostr end
  if meta.__eq == nil then meta.__eq = eq end
end

local function clsmeta(cls, meta, getters, setters, ty)
  meta.__index = function(t, k)
    local g = getters[k]
    if g ~= nil then return g() end
    return cget(ty, k, t, getters)
  end
  meta.__newindex = function(t, k, v)
    local s = setters[k]
    if s ~= nil then s(v) return end
    cset(ty, k, v, setters)
  end
  setmetatable(cls, meta)
end

local function ns(path)
  return setmetatable({}, {__index = function(t, k)
    if type(k) ~= 'string' then return nil end
    local full = path and (path .. '.' .. k) or k
    local v = find(full)
    if v == nil then v = ns(full) end
    rawset(t, k, v)
    return v
  end})
end
CS = ns(nil)

function typeof(cls) return cls.UnderlyingSystemType end

print = function(...)
  local parts = {}
  for i = 1, select('#', ...) do parts[i] = tostring((select(i, ...))) end
  log(concat(parts, '\t'))
end

local function errfunc(e)
  if type(e) == 'string' then return traceback(e, 2) end
  return e
end

return errfunc, wrap, mk, objmeta, clsmeta,
  function(t, k) return t[k] end,
  setmetatable({}, {__mode = 'v'})
";

        // translatorFactory makes the env's translator (the generated ObjectTranslatorExtensions); initer registers the wrappers.
        public LuaEnv(Func<LuaEnv, IntPtr, ObjectTranslator> translatorFactory, Action<LuaEnv, ObjectTranslator> initer)
        {
            // xLua's LuaEnv takes no arguments and builds its own translator; here the caller must
            // supply both the translator and the wrapper registration.
            state = new KLua(true);
            state.Encoding = Encoding.UTF8;
            rawL = state.Handle;
            translator = translatorFactory(this, rawL);
            ObjectTranslatorPool.Instance.Add(rawL, translator);

            if (state.LoadBuffer(Encoding.UTF8.GetBytes(InitChunk), "=xlua") != LuaStatus.OK)
                throw new LuaException(LuaAPI.lua_tostring(rawL, -1));
            state.PushLightUserData(LuaAPI.ErrorMarker);
            foreach (KeraLua.LuaFunction f in new[] { StaticLuaCallbacks.LogFn, StaticLuaCallbacks.InvokeFn, StaticLuaCallbacks.ObjGetFn, StaticLuaCallbacks.ObjSetFn,
                StaticLuaCallbacks.ClsGetFn, StaticLuaCallbacks.ClsSetFn, StaticLuaCallbacks.FindTypeFn, StaticLuaCallbacks.GcFn, StaticLuaCallbacks.ToStringFn, StaticLuaCallbacks.EqFn })
                state.PushCFunction(f);
            if (state.PCall(11, 7, 0) != LuaStatus.OK)
                throw new LuaException(LuaAPI.lua_tostring(rawL, -1));
            translator.cacheRef = state.Ref(LuaRegistry.Index);
            translator.getRef = state.Ref(LuaRegistry.Index);
            translator.clsMetaRef = state.Ref(LuaRegistry.Index);
            translator.objMetaRef = state.Ref(LuaRegistry.Index);
            translator.mkRef = state.Ref(LuaRegistry.Index);
            translator.wrapRef = state.Ref(LuaRegistry.Index);
            errorFuncRef = state.Ref(LuaRegistry.Index);

            initer(this, translator);
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    state.PushGlobalTable();
                    global = new LuaTable(state.Ref(LuaRegistry.Index), this);
                }
                return global;
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            if (rawL == IntPtr.Zero) throw new InvalidOperationException("the LuaEnv has been disposed");
            int oldTop = state.GetTop();
            state.CheckStack(20);
            state.RawGetInteger(LuaRegistry.Index, errorFuncRef);
            int errFunc = oldTop + 1;
            if (state.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK) throw translator.Error(rawL, oldTop);
            if (env != null)
            {
                translator.Push(rawL, env);
                if (state.SetUpValue(-2, 1) == null) state.Pop(1);
            }
            if (state.PCall(0, -1, errFunc) != LuaStatus.OK) throw translator.Error(rawL, oldTop);
            try
            {
                int n = state.GetTop() - errFunc;
                object[] ret = new object[n];
                for (int i = 0; i < n; i++) ret[i] = translator.GetObject(rawL, errFunc + 1 + i, typeof(object));
                return ret;
            }
            finally
            {
                state.SetTop(oldTop);
            }
        }

        public void Dispose()
        {
            if (rawL == IntPtr.Zero) return;
            IntPtr L = rawL;
            // Closes the state without checking for C# delegates still bound to Lua functions,
            // unlike xLua, whose Dispose throws while such callbacks remain.
            state.Close();
            ObjectTranslatorPool.Instance.Remove(L);
            rawL = IntPtr.Zero;
        }
    }
}
