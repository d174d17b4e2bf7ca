/*
 * Generic factory contract: Create makes one TResult from one TArg argument.
 */
namespace ObvaRen.Revit.FramingDimensioning.Common.Factories
{
    public interface IFactory<TResult, TArg>
    {
        TResult Create(TArg arg);
    }
}
