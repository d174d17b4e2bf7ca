using System.Collections.Generic;

namespace ObvaRen.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>
    /// The family types a type list offered after filtering, as saved with the user's settings.
    /// </summary>
    public class TypesFilter
    {
        public List<FilteredType> Types { get; set; } = new List<FilteredType>();
    }
}
