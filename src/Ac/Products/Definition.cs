using System.Xml.Serialization;

namespace Ac.Products
{
    public class Definition
    {
        /// <summary>
        /// The major version lives here. Minor and build sit on Package.
        /// </summary>
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public int VersionMajor { get; set; }
    }
}
