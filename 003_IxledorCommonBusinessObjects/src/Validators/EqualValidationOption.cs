namespace Ixledor.Common.BusinessObjects.Validators
{
	/// <summary>
	/// Selects whether a validator requires values to be equal or different.
	/// </summary>
	public enum EqualValidationOption
    {
		IsEqualTo, IsNotEqualTo
	}
}
