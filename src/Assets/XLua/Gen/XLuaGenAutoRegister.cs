/*
 * Builds a LuaEnv whose translator factory makes an ObjectTranslatorExtensions and whose init
 * callback is Init. Init forces the static constructors of two generated classes to run, then
 * gives the translator one registration method for each of seven exposed types.
 */
using System;
using System.Runtime.CompilerServices;
using XLua;

namespace XLua.CSObjectWrap
{
    // The generated registration: every wrapper's __Register by type, and the generated globals.
    public static class XLuaGenAutoRegister
    {
        public static LuaEnv CreateLuaEnv()
        {
            return new LuaEnv((luaenv, L) => new ObjectTranslatorExtensions(luaenv, L), Init);
        }

        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            // RunClassConstructor runs a type's static constructor if it has not run yet, so that
            // setup is done before any wrapper is handed over.
            RuntimeHelpers.RunClassConstructor(typeof(InternalGlobalsExtensions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DelegateBridgeExtensions).TypeHandle);
            // The __Register method is passed as a delegate and is not called here.
            translator.DelayWrapLoader(typeof(UnityEngine.Vector3), UnityEngineVector3Wrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.WaitForSeconds), UnityEngineWaitForSecondsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.WebCamDevice), UnityEngineWebCamDeviceWrap.__Register);
            translator.DelayWrapLoader(typeof(IapManager), IapManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(TORVILOR.CoroutineManager), TORVILORCoroutineManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions), LBLibraryUnityContainerCoreContainerCoreXLuaLuaBehaviourLuaExtensionsWrap.__Register);
            translator.DelayWrapLoader(typeof(WJUtils), WJUtilsWrap.__Register);
        }
    }
}
