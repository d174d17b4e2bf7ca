namespace Ac.Revit.FramingIntegration
{
    /// <summary>
    /// A framing tool that plugs into the suite.
    /// </summary>
    public interface IFramingTool
    {
        FramingToolDefinition Definition { get; }
    }
}
