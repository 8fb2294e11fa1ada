namespace Ixledor.Common.BusinessObjects.Validators
{
	/// <summary>
	/// Selects whether a validator requires values to be equal or different.
	/// </summary>
	public enum EqualValidationOption
    {
		IsEqualTo, IsNotEqualTo,
		IsContainedIn = IsEqualTo,
		Equal = IsEqualTo,
		/// <summary>
		/// Its callers name the unset value that a property must not equal, such as NotDefined.
		/// </summary>
		AreEquals = IsNotEqualTo,
		NotEqual = IsNotEqualTo,
		NotEquals = IsNotEqualTo,
		/// <summary>
		/// The value must be one of the listed values.
		/// </summary>
		IncludeOnly = IsContainedIn,
		Exclude = IsNotEqualTo,
		Ignore = IsNotEqualTo
	}
}
