using System.Xml.Serialization;

namespace Ac.Products
{
    public class Parameter
    {
        /// <summary>
        /// Key and Value are both read from XML attributes.
        /// </summary>
        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
