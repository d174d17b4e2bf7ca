using System;
using System.IO;
using System.Xml.Serialization;

namespace ObvaRen.Utilities.AppDomainUtils
{
    /// <summary>
    /// Settings files in the user's application-data folder, written and read as XML.
    /// </summary>
    public static class ApplicationData
    {
        /// <summary>
        /// The folder of the suite's own settings, below the user's application-data folder.
        /// </summary>
        public const string ToolFolderName = "ObvaRen";

        /// <summary>
        /// The folder of that name below the user's application-data folder; created when asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string folderName, bool create)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folderName);
            if (create)
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        public static void SerializeXml(object obj, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        /// <summary>
        /// The object read from the file; null when the file is missing or unreadable, unless
        /// throwOnError asks for the error.
        /// </summary>
        public static object DeserializeXmlFromPath(Type type, string path, bool throwOnError)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return new XmlSerializer(type).Deserialize(stream);
                }
            }
            catch when (!throwOnError)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a file of the suite's own settings folder; null when it is missing or unreadable.
        /// </summary>
        public static object DeserializeXml(Type type, string fileName)
        {
            return DeserializeXmlFromPath(type, GetToolFile(fileName), false);
        }

        private static string GetToolFile(string fileName)
        {
            return Path.Combine(GetApplicationDataAndToolFolder(ToolFolderName, false), fileName);
        }
    }
}
