using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObvaRen.Repository.Common;
using ObvaRen.Utilities.AppDomainUtils;

namespace ObvaRen.Repository.Repositories.Implementations
{
    /// <summary>
    /// Configurations kept as XML files: GetPath gives their folder and, as its last part, the
    /// start of their file names.
    /// </summary>
    public abstract class GenericRepository<T> where T : class
    {
        private List<DeserializedObjectFromFile<T>> _items = new List<DeserializedObjectFromFile<T>>();

        /// <summary>
        /// Reads the files at once when isUsed; otherwise the derived class calls Init once the
        /// fields GetPath needs are set.
        /// </summary>
        protected GenericRepository(bool isUsed)
        {
            if (isUsed)
            {
                Init();
            }
        }

        /// <summary>
        /// The configurations read by the last Init, in file-name order.
        /// </summary>
        public IList<DeserializedObjectFromFile<T>> Items => _items;

        public abstract string GetPath();

        /// <summary>
        /// Reads every file of the folder whose name starts with the pattern; a file that does not
        /// read as T is left out.
        /// </summary>
        protected void Init()
        {
            var path = GetPath();
            var folder = Path.GetDirectoryName(path);
            var read = new List<DeserializedObjectFromFile<T>>();
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder, Path.GetFileName(path) + "*").OrderBy(f => f))
                {
                    if (ApplicationData.DeserializeXmlFromPath(typeof(T), file, false) is T item)
                    {
                        read.Add(new DeserializedObjectFromFile<T>(item, file));
                    }
                }
            }

            _items = OnAllConfigurationsWasReadFromRepository(read).ToList();
        }

        /// <summary>
        /// Gets every configuration read, as one list, before the repository keeps them.
        /// </summary>
        protected virtual IEnumerable<DeserializedObjectFromFile<T>> OnAllConfigurationsWasReadFromRepository(IEnumerable<DeserializedObjectFromFile<T>> configs)
        {
            return configs;
        }
    }
}
