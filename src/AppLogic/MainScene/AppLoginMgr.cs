/*
 * Holds one shared login-mode flag for the process, exposed through a static instance whose
 * private constructor starts offline mode as false.
 */
namespace AppLogic.MainScene
{
    public class AppLoginMgr
    {
        /// <summary>
        /// 离线登录
        /// </summary>
        public bool IsOffLine { get; set; }

        private AppLoginMgr()
        {
            IsOffLine = false;
        }
        public static readonly AppLoginMgr instance = new AppLoginMgr();
    }
}
