/*
 * Three account levels, from low to high, stored as 0 to 2.
 */
namespace AppLogic.MainScene.AppSafetyCheck
{
    /// <summary>
    /// 账号等级(PassportExamData.accountLevel), 与密码强度一样0-2由低到高
    /// </summary>
    public enum AccountLevelType
    {
        Low = 0,
        Center = 1,
        High = 2,
    }
}
