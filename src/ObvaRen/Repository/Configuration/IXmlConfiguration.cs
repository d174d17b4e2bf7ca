namespace ObvaRen.Repository.Configuration
{
    /// <summary>
    /// Marks a configuration kept as an XML file by the configuration repository.
    /// </summary>
    public interface IXmlConfiguration
    {
    }
}
