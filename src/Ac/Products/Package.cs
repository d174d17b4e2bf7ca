using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>
    /// The product package and its components, as the package file beside the add-in's assembly
    /// defines them.
    /// </summary>
    public class Package
    {
        /// <summary>
        /// Looked up in the folder of the assembly that defines Package, not the working directory.
        /// </summary>
        public const string FileName = "ObvaRen.Package.xml";

        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public int VersionMinor { get; set; }

        [XmlAttribute]
        public int VersionBuild { get; set; }

        public Definition Definition { get; set; }

        /// <summary>
        /// Starts empty, so a file without parameters still yields a usable list.
        /// </summary>
        public Parameters Parameters { get; set; } = new Parameters();

        public List<Component> Components { get; set; } = new List<Component>();

        /// <summary>
        /// File.OpenRead throws if the package file is missing, and the XML must have a Package
        /// root.
        /// </summary>
        public static Package Load()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(Package).Assembly.Location), FileName);
            using (var stream = File.OpenRead(path))
            {
                return (Package)new XmlSerializer(typeof(Package)).Deserialize(stream);
            }
        }
    }
}
