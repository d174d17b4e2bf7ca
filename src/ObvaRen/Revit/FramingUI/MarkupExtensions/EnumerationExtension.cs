/*
 * A XAML markup extension that turns an enum type into an array of Description/Value pairs for
 * list controls. The constructor checks the type; a Nullable enum is unwrapped to its underlying
 * enum. ProvideValue reads every value, takes its text from a DescriptionAttribute or falls back
 * to the member name, and sorts the pairs by that text.
 */
using System;
using System.Linq;
using System.Windows.Markup;
using System.ComponentModel;
using System.Reflection;

namespace ObvaRen.Revit.FramingUI.MarkupExtensions
{
    public class EnumerationExtension : MarkupExtension
    {
        private Type _enumType;

        public EnumerationExtension(Type enumType)
        {
            if (enumType == null)
                throw new ArgumentNullException("enumType");

            EnumType = enumType;
        }

        public Type EnumType
        {
            get          { return _enumType; }
            // Unwrapping lets a type like MyEnum? be passed. Any non-enum type throws an
            // ArgumentException.
            private set
            {
                if (_enumType == value)
                    return;

                var enumType = Nullable.GetUnderlyingType(value) ?? value;

                if (enumType.IsEnum == false)
                    throw new ArgumentException("Type must be an Enum.");

                _enumType = enumType;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Ordering is alphabetical by description, not by numeric value.
            return Enum.GetValues(EnumType).Cast<object>().Select(enumValue => new EnumerationMember
            {
                Value       = enumValue,
                Description = GetDescription(enumValue)
            }).OrderBy(x => x.Description).ToArray();
        }

        private string GetDescription(object enumValue)
        {
            // The field is found by the value's name, and its DescriptionAttribute is read if
            // present.
            var descriptionAttribute = EnumType.GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
            return descriptionAttribute != null ? descriptionAttribute.Description : enumValue.ToString();
        }

        /// <summary>
        /// One entry per value, so XAML can bind DisplayMemberPath to Description and
        /// SelectedValuePath to Value.
        /// </summary>
        public class EnumerationMember
        {
            public string Description { get; set; }
            public object Value       { get; set; }
        }
    }
}
