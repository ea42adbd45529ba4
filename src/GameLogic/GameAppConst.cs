/*
 * Compile-time switches for dynamic resource updates and resource-manager logging, plus one unload
 * flag that can change at runtime.
 */
namespace GameLogic
{
    public class GameAppConst
    {
        //强制启用热更
        public const bool      kEnableDynamicResUpdate = true;
        //资源管理器打日志开关
        public const bool      kDebugResManager = false;

        public static bool kEnabelUnloadAssetbundle = true;
    }
}
