/*
 * A description attribute that stores a key and rebuilds its text on every read by looking the key
 * up with a fallback default, then wrapping the result in a prefix and postfix.
 */
using System.ComponentModel;

namespace ObvaRen.SplitExtentions.HelperClasses
{
    public class LocalizedAttributeSplitExtensions : DescriptionAttribute
    {
        private string _defaultValue;
        private string _postfix;
        private string _prefix;

        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix,
            string postfix)
            : base(displayNameKey)
        {
            _defaultValue = defaultValue;
            _prefix = prefix;
            _postfix = postfix;
        }

        /// <summary>
        /// Passes empty prefix and postfix, so the description is only the looked-up text.
        /// </summary>
        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue)
            : this(displayNameKey, defaultValue, "", "")
        {
        }

        public override string Description
        {
            // DescriptionValue returns the key given to the base constructor.
            get { return _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
        }
    }
}
