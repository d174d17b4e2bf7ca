namespace ObvaRen.Repository.Configuration
{
    /// <summary>
    /// Marks an XML configuration of type T that the repository saves and loads as T.
    /// </summary>
    public interface IXmlConfigurationWithPersistance<T>
        where T : IXmlConfigurationWithPersistance<T>
    {
    }
}
