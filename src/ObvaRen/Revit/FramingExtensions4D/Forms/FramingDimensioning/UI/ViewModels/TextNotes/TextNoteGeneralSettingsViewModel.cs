/*
 * Exposes text note general settings to the UI by deriving from the settings wrapper without
 * adding members of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using ObvaRen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ModelWrappers.TextNote;
using ObvaRen.WorkshopDrawings.TextNote;
using LanguageConstants = ObvaRen.WorkshopDrawings.Language.Constants;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels.TextNotes
{
  public class TextNoteGeneralSettingsViewModel : TextNoteGeneralSettingsWrapper
  {
    /// <summary>
    /// Passes the model and the display flag unchanged to the wrapper's constructor, so any effect
    /// of the flag comes from the base class.
    /// </summary>
    public TextNoteGeneralSettingsViewModel(TextNoteGeneralSettings model, bool displayFullTextNoteSetting) :
      base(model, displayFullTextNoteSetting)
    {
    }
  }
}
