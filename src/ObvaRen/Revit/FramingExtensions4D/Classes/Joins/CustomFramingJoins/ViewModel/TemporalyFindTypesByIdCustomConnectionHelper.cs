namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    public static class TemporalyFindTypesByIdCustomConnectionHelper
    {
        /// <summary>
        /// Checks the family type of every member of the configuration's connection.
        /// </summary>
        public static void CheckTypes(CustomJoinVm item, TypesChecker checker)
        {
            foreach (var joinItem in item.Connection.Definition.Items)
            {
                checker.Check(joinItem.TypeDefinition);
            }
        }
    }
}
