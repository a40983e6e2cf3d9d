// Stands in for the MVC Controls Toolkit, which no registry serves.
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace MVCControlsToolkit.DataAnnotations
{
    public class DynamicRangeAttribute : ValidationAttribute
    {
        private Type type;

        public DynamicRangeAttribute(Type type)
        {
            this.type = type;
        }

        public string SMinimum { get; set; }
        public string DynamicMinimum { get; set; }
        public string DynamicMaximum { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext context)
        {
            var min = SMinimum != null ? Convert.ChangeType(SMinimum, type, CultureInfo.InvariantCulture) : Bound(DynamicMinimum, context);
            var max = Bound(DynamicMaximum, context);
            if (min != null && ((IComparable)value).CompareTo(min) < 0)
                return new ValidationResult(string.Format("The field {0} must be at least {1}.", context.DisplayName, min));
            if (max != null && ((IComparable)value).CompareTo(max) > 0)
                return new ValidationResult(string.Format("The field {0} must be at most {1}.", context.DisplayName, max));
            return ValidationResult.Success;
        }

        private static object Bound(string property, ValidationContext context)
        {
            return property == null ? null : context.ObjectType.GetProperty(property).GetValue(context.ObjectInstance, null);
        }
    }

    public class DateRangeAttribute : DynamicRangeAttribute
    {
        public DateRangeAttribute() : base(typeof(DateTime))
        {
        }
    }

    public class MileStoneAttribute : Attribute
    {
    }

    public class FormatAttribute : DisplayFormatAttribute
    {
        private string clientFormat, postfix;

        public string ClientFormat
        {
            get { return clientFormat; }
            set { clientFormat = value; DataFormatString = "{0:" + clientFormat + "}" + postfix; }
        }

        public string Postfix
        {
            get { return postfix; }
            set { postfix = value; DataFormatString = "{0:" + clientFormat + "}" + postfix; }
        }
    }
}
