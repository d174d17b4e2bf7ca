/*
 * Internal contract: an argument that exposes one read-only typed Value.
 */
namespace ObvaRen.Revit.ExcelReader.Utils
{
    internal interface IArgument<T>
    {
        T Value { get; }
    }
}
