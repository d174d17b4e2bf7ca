/*
 * Builds the tooltip's content in code as a vertical stack, title first and description second, so
 * callers pass only the two strings.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.WPFStyles.Controls
{
    /// <summary>
    /// A tooltip with a bold title above its description.
    /// </summary>
    public class CustomTooltip : ToolTip
    {
        public CustomTooltip(string title, string text)
        {
            // The width cap gives the description a limit to wrap at; without it, a long text
            // would stretch the tooltip into one line.
            var content = new StackPanel { MaxWidth = 300 };
            content.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold });
            content.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
            Content = content;
        }
    }
}
