using System.Collections;
using System.IO;
using System.Resources;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Pictures that hold text come in one file a language: "Name_X.png" stands for "Name_EN.png",
    /// "Name_DE.png" and so on.
    /// </summary>
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file of the picture in the user's language, when the add-in holds it; else the name
        /// as given.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            string language = Ac.Mui.Localization.Language;
            if (string.IsNullOrEmpty(language) || !fileName.EndsWith("_X" + extension))
            {
                return fileName;
            }

            string localized = fileName.Substring(0, fileName.Length - extension.Length - 1) + language.ToUpperInvariant() + extension;
            return HasPicture(localized) ? localized : fileName;
        }

        /// <summary>
        /// Whether the add-in's compiled WPF resources hold a file of that name.
        /// </summary>
        private static bool HasPicture(string fileName)
        {
            var assembly = typeof(LocalizedFileNameProvider).Assembly;
            using (var stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"))
            {
                if (stream == null)
                {
                    return false;
                }

                using (var reader = new ResourceReader(stream))
                {
                    IDictionaryEnumerator entries = reader.GetEnumerator();
                    while (entries.MoveNext())
                    {
                        if (((string)entries.Key).EndsWith("/" + fileName.ToLowerInvariant()))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
