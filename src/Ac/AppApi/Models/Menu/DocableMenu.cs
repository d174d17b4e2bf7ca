using System;
using System.Collections.Generic;

namespace Ac.AppApi.Models.Menu
{
    [Serializable]
    public class DocableMenu
    {
        /// <summary>
        /// The list is created here and cannot be replaced, only filled.
        /// </summary>
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }
}
