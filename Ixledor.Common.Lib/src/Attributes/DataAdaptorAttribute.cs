using System;

namespace Ixledor.Common.Lib.Attributes
{
    /// <summary>
    /// Marks a property that is filled from the same data row as its owner, mapped into DtoType;
    /// Prefix is put in front of the field names of that type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataAdaptorAttribute : Attribute
    {
        public Type DtoType { get; set; }

        public string Prefix { get; set; }
    }
}
