/*
 * Holds one value set at construction and exposes it read-only through IArgument<T>.
 */
namespace ObvaRen.Revit.ExcelReader.Utils
{
    internal class Argument<T> : IArgument<T>
    {
        private T _value;

        public Argument(T value)
        {
            _value = value;
        }

        /// <summary>
        /// Explicit implementation, so Value can be read only through an IArgument&lt;T&gt;
        /// reference.
        /// </summary>
        T IArgument<T>.Value
        {
            get
            {
                return _value;
            }
        }
    }
}
