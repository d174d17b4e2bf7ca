namespace ObvaRen.MepUtils.StorageClasses.CNC
{
    /// <summary>
    /// One CNC machine command; CncCommandInfo holds its settings.
    /// </summary>
    public class CncCommand
    {
        public string Name { get; set; }
    }
}
