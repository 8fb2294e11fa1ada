using System;

namespace Ixledor.Common.Lib.Attributes
{
    /// <summary>
    /// Marks a transfer object that takes only some of the fields of its results, so the fields
    /// without a property are passed over silently.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IgnoreOtherDtoFieldsAttribute : Attribute
    {
    }
}
