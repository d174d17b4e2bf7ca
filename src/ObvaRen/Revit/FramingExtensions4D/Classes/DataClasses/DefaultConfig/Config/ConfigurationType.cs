namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// The kind of framing a configuration makes.
    /// </summary>
    public enum ConfigurationType
    {
        None,
        NotSet,
        Wood,
        WoodLog,
        VerticalSiding,
        Siding,
        Batting,
    }
}
