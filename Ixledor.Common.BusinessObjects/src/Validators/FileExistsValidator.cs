/*
 * Checks that a property holds the path of an existing file, using File.Exists, and keeps the
 * path's length for the validation exception.
 */
using System.IO;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public class FileExistsValidator : BasePropertyValidatorItem, IFileExistsValidator
    {
        public FileExistsValidator(string propertyName, ValidationAction validationAction, bool ignoreUntilCommit = false) 
            : base(propertyName, null, validationAction, ignoreUntilCommit)
        {
        }

        public int PathLength { get; private set; }

        public override bool Validate(object value)
        {
            string valueAsString = value as string;

            // A null or non-string value fails with PathLength 0. BaseDataValidator copies
            // PathLength into the exception's StringLength.
            if (valueAsString == null)
            {
                PathLength = 0;

                return false;
            }

            PathLength = valueAsString.Length;

            // File.Exists also returns false for an empty string or an inaccessible path.
            return File.Exists(valueAsString);
        }
        
        protected override string GetFormattedMessage(string baseMessage) { return ""; }
    }
}
