using System;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using ObvaRen.RoofSplit.Applications;

namespace RevitHost
{
    /// <summary>
    /// Plays Revit's part: opens the model file, starts the add-in as Revit does, then runs the
    /// named external commands, each followed by the picks the user makes for it, and saves the
    /// model back.
    /// Usage: RevitHost model.xml [Command [pick ...]] ...
    /// A pick is an element id (1003), an element id and the point clicked on it (1003@10,1,10.5),
    /// or a point (@10,1,10.5).
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Expects the model path first; returns 1 without saving if a command name is unknown, and
        /// 0 after saving once every command has run.
        /// </summary>
        public static int Main(string[] args)
        {
            var document = new Application().OpenDocumentFile(args[0]);
            var uiApplication = new UIApplication(new UIDocument(document));
            // The add-in's startup runs before any command, so commands see the ribbon and state
            // it set up.
            Console.WriteLine("OnStartup: " + new StartUp().OnStartup(new UIControlledApplication()));

            for (var i = 1; i < args.Length; i++)
            {
                // A command argument must match a class name in the ObvaRen.RoofSplit.Commands
                // namespace exactly, since GetType here is case-sensitive.
                var commandType = typeof(StartUp).Assembly.GetType("ObvaRen.RoofSplit.Commands." + args[i]);
                if (commandType == null)
                {
                    Console.Error.WriteLine("No command " + args[i]);
                    // Stops before the save, so changes made by earlier commands in this run are
                    // not written back.
                    return 1;
                }

                // Every following argument that starts with '@' or a digit is a pick for this
                // command. Advancing i here means the outer loop resumes at the next command name.
                for (; i + 1 < args.Length && (args[i + 1].StartsWith("@") || char.IsDigit(args[i + 1][0])); i++)
                {
                    // The picks are queued before Execute runs, so the command takes them in the
                    // order given.
                    Queue(uiApplication.ActiveUIDocument, args[i + 1]);
                }

                var message = string.Empty;
                var result = ((IExternalCommand)Activator.CreateInstance(commandType)).Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
                Console.WriteLine();
                Console.WriteLine(commandType.Name + ": " + result + (string.IsNullOrEmpty(message) ? string.Empty : " (" + message + ")"));
                // Printing after each command shows the model state step by step, not only the
                // final result.
                Print(document);
            }

            document.Save();
            return 0;
        }

        private static void Queue(UIDocument uiDocument, string pick)
        {
            var parts = pick.Split('@');
            // Invariant culture keeps '.' as the decimal mark on any machine locale.
            var point = parts.Length > 1 ? parts[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray() : null;
            var xyz = point == null ? null : new XYZ(point[0], point[1], point[2]);
            if (parts[0].Length == 0)
            {
                uiDocument.Selection.QueuePoint(xyz);
            }
            else
            {
                uiDocument.Selection.QueuePick(new ElementId(int.Parse(parts[0])), xyz);
            }
        }

        private static void Print(Document document)
        {
            // Only roofs and model curves are listed.
            foreach (var element in document.Elements.Where(e => e is RoofBase || e is ModelCurve))
            {
                var text = element.GetType().Name + " " + element.Id;
                if (element is ModelCurve line)
                {
                    text += " " + Xyz(line.GeometryCurve.GetEndPoint(0)) + " -> " + Xyz(line.GeometryCurve.GetEndPoint(1)) + " style " + line.LineStyle?.Name;
                }
                else if (element is FootPrintRoof roof)
                {
                    // Profile 0 is taken as the footprint. Slopes are printed only for the curves
                    // that define one.
                    var sketch = roof.GetProfiles().get_Item(0);
                    text += " " + roof.Name + (roof.FacePolygons.Count > 0 ? " faces " + roof.FacePolygons.Count : string.Empty)
                        + (sketch.Size > 0 ? " footprint " + string.Join(" ", sketch.Select(c => Xy(c.GeometryCurve.GetEndPoint(0)))) : string.Empty)
                        + string.Concat(sketch.Where(roof.get_DefinesSlope).Select(c => " slope " + roof.get_SlopeAngle(c).ToString("0.###", CultureInfo.InvariantCulture)));
                }

                // Appends every extensible-storage entity on the element with all of its field
                // values.
                foreach (var guid in element.GetEntitySchemaGuids())
                {
                    var entity = element.GetEntity(Schema.Lookup(guid));
                    text += " [" + entity.Schema.SchemaName + " " + string.Join(" ", entity.Schema.ListFields().Select(f => f.FieldName + "=" + entity.Get<object>(f.FieldName))) + "]";
                }

                Console.WriteLine("  " + text);
            }
        }

        private static string Xy(XYZ point) => string.Format(CultureInfo.InvariantCulture, "({0:0.##},{1:0.##})", point.X, point.Y);

        private static string Xyz(XYZ point) => string.Format(CultureInfo.InvariantCulture, "({0:0.##},{1:0.##},{2:0.##})", point.X, point.Y, point.Z);
    }
}
