using System.Windows;

namespace ObvaRen.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Tells the user the text in a modal box with an OK button.
        /// </summary>
        public static void ShowMessageWithText(string text)
        {
            MessageBox.Show(text, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
