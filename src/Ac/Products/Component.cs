using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>
    /// One add-in of a product package.
    /// </summary>
    public class Component
    {
        [XmlAttribute]
        public string DisplayName { get; set; }

        public Definition Definition { get; set; }

        public Parameters Parameters { get; set; } = new Parameters();
    }
}
