namespace CppInterface
{
    /// <summary>
    /// 相机使用权限状态, 取值同iOS的 AVAuthorizationStatus, 由c++层以数字返回
    /// </summary>
    public enum AVAuthorizationStatus : int
    {
        AVAuthorizationStatusNotDetermined = 0, // 未询问
        AVAuthorizationStatusRestricted = 1,    // 受限
        AVAuthorizationStatusDenied = 2,        // 已拒绝
        AVAuthorizationStatusAuthorized = 3,    // 已授权
    }
}
