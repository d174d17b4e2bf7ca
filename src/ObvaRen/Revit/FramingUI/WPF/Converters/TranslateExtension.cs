/*
 * A XAML markup extension that returns the localized text for Key, optionally with a default text,
 * followed by Postfix. The text is looked up once, when the XAML is loaded.
 */
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using System;
using System.Windows;
using System.Windows.Markup;

namespace ObvaRen.Revit.FramingUI.WPF.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        public TranslateExtension()
        {
        }
        
        /// <summary>
        /// Key and DefaultValue map to this constructor through their ConstructorArgument
        /// attributes, so XAML can give them positionally.
        /// </summary>
        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        private string _key;

        [ConstructorArgument("key")]
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        private string _defaultValue;

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        /// <summary>
        /// The empty default lets ProvideValue always append Postfix without a null check.
        /// </summary>
        private string _postfix = "";

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get => _postfix;
            set => _postfix = value;
        }
        

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // When DefaultValue is null, the one-argument GetString overload is used instead of
            // the one that takes a fallback.
            if (_defaultValue != null)
                return Localization.GetString(_key, _defaultValue) + _postfix;
            else
                return Localization.GetString(_key) + _postfix;

        }


    }
}
