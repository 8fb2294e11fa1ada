using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the Search validator
	/// </summary>
	public class SearchValidator : BaseDataValidator<ISearch>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="SearchValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public SearchValidator(IBaseBusinessObjectManager<ISearch> manager)
			: base(manager)
		{
			// A saved search needs a name and a table other than None.
			Add(new RequiredValidator("Name"));
			Add(new EqualsValidator("TableId", DramevioTableId.None));
		}
		#endregion
	}
}
