namespace Model
{
    /// <summary>
    /// Declares a model class with no members.
    /// </summary>
    public class GwAuditCache
    {
    }
}
