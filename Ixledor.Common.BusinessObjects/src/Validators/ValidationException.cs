/*
 * Carries one validation failure: the property, its rule type and the details that type needs.
 * BaseDataValidator fills the value limits for Range failures and the lengths for StringLength
 * failures, and for FileExists it puts the path length in StringLength. Tag is the field
 * GetExceptionByTag matches.
 */
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public class ValidationException : IValidationException
    {
        public string PropertyName { get; set; }

        public string ReferencePropertyName { get; set; }

        public ValidationType Type { get; set; }

        public object Tag { get; set; }
        
        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        public decimal MinimumValue { get; set; }

        public decimal MaximumValue { get; set; }

        public bool NoMinimumValue { get; set; }

        public bool NoMaximumValue { get; set; }

        public string CustomMessage { get; set; }

        /// <summary>
        /// For ValidationType FileExists this is the length given to the String
        /// </summary>
        public int StringLength { get; set; } 
    }
}
