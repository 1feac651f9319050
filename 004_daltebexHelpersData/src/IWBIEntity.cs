namespace daltebex.Helpers.Data
{
    /// <summary>
    /// Marks an entity of this library, such as IContactEntity.
    /// </summary>
    public interface IWBIEntity
    {
    }
}
