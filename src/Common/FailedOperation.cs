/*
 * Names the ways a page may react when a rights check fails.
 */
namespace Common
{
    /// <summary>
    /// 页面权限不足时 CheckRight 的处理方式；多个名称对应同一种处理：
    /// 转到错误页（Redirect、REDIRECT、Jump、页面跳转、ShowError），转到首页（跳转到首页、Refresh），
    /// 提示后返回（ALERT），拒绝访问 403（NoRight、VISIT），抛出异常（Exception）。
    /// </summary>
    public enum FailedOperation
    {
        /// <summary>
        /// Values come from position, 0 for VISIT through 10 for the last member, so reordering or
        /// inserting members changes any stored or cast value.
        /// </summary>
        VISIT,
        Exception,
        ShowError,
        Jump,
        Redirect,
        Refresh,
        ALERT,
        NoRight,
        页面跳转,
        REDIRECT,
        跳转到首页
    }
}
