/*
 * Declares three auditing modes whose underlying values are 0, 1 and 2 in declaration order.
 */
namespace Model
{
    public enum AuditingMode
    {
        免审模式,
        手动审核,
        自动审核
    }
}
