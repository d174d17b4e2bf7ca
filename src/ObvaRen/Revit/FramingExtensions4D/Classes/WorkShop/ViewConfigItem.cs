/*
 * Renames a Revit view with an optional prefix, optionally retrying with numbered suffixes, then
 * reports through its boolean result and an optional error-log entry whether the view ended up
 * named prefix plus name.
 */
using Autodesk.Revit.DB;
using ObvaRen.ElementUtils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop
{
  public class ViewConfigItem
  {
    public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
      try
      {
        // A null view or a blank prefixed name skips all renaming and returns true.
        if (!(view is null) && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
        {
          if (tryToSetOtherNameIfFailedToSetPassedOne)
          {
            string resolvedName = name;
            // Up to five attempts with the prefix kept in front: for name "A" these are A, A1, A2,
            // A3, A4; the A5 set after the fifth failure is never tried.
            for (int i = 1; i <= 5; i++)
            {
              try
              {
                view.SetViewName(viewNamePrefix + resolvedName);
                break;
              }
              catch
              {
                resolvedName = name + i.ToString();
              }
            }
          }
          else
          {
            // A name in use throws; the check below then reports it.
            try
            {
              view.SetViewName(viewNamePrefix + name);
            }
            catch { }
          }

          if (view.GetViewName() != viewNamePrefix + name)
          {
            if (addErrorsToLog)
              ObvaRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(Forms.AssemblyErrorReport.ReportItemType.SettingAssemblyViewNameFailed, view, string.Format(Resources.ML.SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
            return false;
          }
        }
      }
      catch { }
      return true;
    }
  }
}
