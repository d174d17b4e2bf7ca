namespace ObvaRen.Repository.Common
{
    /// <summary>
    /// An object read from an XML file, with the file it came from.
    /// </summary>
    public class DeserializedObjectFromFile<T>
    {
        public DeserializedObjectFromFile(T item, string filePath)
        {
            Item = item;
            FilePath = filePath;
        }

        public T Item { get; }

        public string FilePath { get; }
    }
}
