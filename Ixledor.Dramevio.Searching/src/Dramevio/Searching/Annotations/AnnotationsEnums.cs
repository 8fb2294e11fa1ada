using System;

namespace Ixledor.Dramevio.Searching.Annotations
{
    /// <summary>
    /// Defines the assertion condition types.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// The condition is expected to be true.
        /// </summary>
        IS_TRUE,

        /// <summary>
        /// The condition is expected to be false.
        /// </summary>
        IS_FALSE,

        /// <summary>
        /// The value is expected to be null.
        /// </summary>
        IS_NULL,

        /// <summary>
        /// The value is expected to be not null.
        /// </summary>
        IS_NOT_NULL
    }

    /// <summary>
    /// Identifies the access type of the collection.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// No special access.
        /// </summary>
        None = 0,

        /// <summary>
        /// The collection content is read.
        /// </summary>
        Read = 1,

        /// <summary>
        /// The existing content of the collection is modified.
        /// </summary>
        ModifyExistingContent = 2,

        /// <summary>
        /// The collection content is modified and new content may be added.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly
    /// e.g. any fields which are never explicitly assigned
    /// to and class/interface implementations.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default value.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Only entity marked with attribute considered used.
        /// </summary>
        Access = 1,

        /// <summary>
        /// Indicates implicit assignment to a member.
        /// </summary>
        Assign = 2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        ///  That means any unused constructor parameters will not be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Indicates implicit instantiation of a type.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }

    /// <summary>
    /// Specifies what is considered used implicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default value, the same as Itself.
        /// </summary>
        Default = Itself,

        /// <summary>
        /// Itself.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Members of the type.
        /// </summary>
        Members = 2,

        /// <summary>
        /// The entity itself and its members.
        /// </summary>
        WithMembers = Itself | Members
    }
}
