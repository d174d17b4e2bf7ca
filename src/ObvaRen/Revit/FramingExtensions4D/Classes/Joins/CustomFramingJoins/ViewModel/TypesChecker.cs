using System.Linq;
using ObvaRen.CommonControls.Filtering.Implementations.Persistance;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    /// <summary>
    /// Finds stored family types among the types last offered; without those, it checks nothing.
    /// </summary>
    public class TypesChecker
    {
        private readonly TypesFilter _lastSeenTypesFilter;

        public TypesChecker(TypesFilter lastSeenTypesFilter)
        {
            _lastSeenTypesFilter = lastSeenTypesFilter;
        }

        /// <summary>
        /// Keeps a type whose id still names it, gives a type found by its names that type's id, and
        /// marks a type found by neither as missing.
        /// </summary>
        public void Check(SerializedTypeByDepth type)
        {
            if (_lastSeenTypesFilter == null || type == null)
            {
                return;
            }

            var sameNames = _lastSeenTypesFilter.Types.Where(t => t.FamilyName == type.FamilyName && t.TypeName == type.TypeName).ToList();
            var found = sameNames.FirstOrDefault(t => t.Id == type.TypeId) ?? sameNames.FirstOrDefault();
            type.IsMissing = found == null;
            if (found != null)
            {
                type.TypeId = found.Id;
            }
        }
    }
}
