/*
 * Builds a dialog with one labelled row per named settings property: a check box for a bool
 * property, a text box otherwise. Every binding updates its source only when told to, so the
 * settings object keeps its values until OK pushes all bindings at once. The dialog closes with a
 * true result only when none of them then reports an error.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ObvaRen.RoofSplit.Forms
{
    /// <summary>
    /// Edits the named properties of a settings object; the values reach the object only on OK.
    /// A width or spacing must be above zero; an offset may be any number.
    /// </summary>
    public partial class SplitSettingsWindow : Window
    {
        private readonly List<BindingExpressionBase> _bindings = new List<BindingExpressionBase>();

        public SplitSettingsWindow(string title, object settings, params string[] properties)
        {
            InitializeComponent();
            Title = title;
            DataContext = settings;
            buttonOk.Content = Ac.Mui.Localization.GetString("buttonOk");
            buttonCancel.Content = Ac.Mui.Localization.GetString("buttonCancel");
            foreach (var property in properties)
            {
                // Each name must be a public property of the settings object's type, since
                // GetProperty returns null otherwise and this line throws.
                var isFlag = settings.GetType().GetProperty(property).PropertyType == typeof(bool);
                var editor = isFlag ? (FrameworkElement)new CheckBox { VerticalAlignment = VerticalAlignment.Center } : new TextBox { Width = 100 };
                var binding = new Binding(property) { UpdateSourceTrigger = UpdateSourceTrigger.Explicit, ValidatesOnExceptions = true };
                // Names ending in Offset skip the rule, so Offset or WorkPointOffset may be zero
                // or negative while PanelWidth must exceed zero.
                if (!isFlag && !property.EndsWith("Offset"))
                {
                    binding.ValidationRules.Add(new AboveZeroRule());
                }

                // The expressions are kept so that OK can push them, because with the Explicit
                // trigger nothing reaches the source otherwise.
                _bindings.Add(editor.SetBinding(isFlag ? CheckBox.IsCheckedProperty : TextBox.TextProperty, binding));
                var row = new DockPanel { Margin = new Thickness(0, 2, 0, 2) };
                // The label key is the type name plus the property name, for example
                // PanelSplitSettingsOffset.
                row.Children.Add(new Label { Content = Ac.Mui.Localization.GetString(settings.GetType().Name + property), Width = 220 });
                row.Children.Add(editor);
                panelSettings.Children.Add(row);
            }
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // All bindings are pushed before the check, so every bad field shows its error at
            // once; valid fields are already written even when another fails.
            _bindings.ForEach(b => b.UpdateSource());
            if (_bindings.All(b => !b.HasError))
            {
                DialogResult = true;
            }
        }

        private class AboveZeroRule : ValidationRule
        {
            /// <summary>
            /// Runs on the converted value, so text that cannot be converted to a number never
            /// reaches this rule.
            /// </summary>
            public AboveZeroRule()
                : base(ValidationStep.ConvertedProposedValue, false)
            {
            }

            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                // Anything that is not a positive double fails: 0 and -5 fail, 0.5 passes.
                return value is double number && number > 0
                    ? ValidationResult.ValidResult
                    : new ValidationResult(false, Ac.Mui.Localization.GetString("messageValueAboveZero"));
            }
        }
    }
}
