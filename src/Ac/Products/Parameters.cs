using System.Collections.Generic;
using System.Linq;

namespace Ac.Products
{
    public class Parameters : List<Parameter>
    {
        /// <summary>
        /// The value of the key; null when it is not set.
        /// </summary>
        public string GetValue(string key)
        {
            return this.FirstOrDefault(p => p.Key == key)?.Value;
        }
    }
}
