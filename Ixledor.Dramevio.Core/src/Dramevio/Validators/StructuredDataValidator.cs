using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the StructuredData validator
	/// </summary>
	public class StructuredDataValidator : BaseDataValidator<IStructuredData>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="StructuredDataValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public StructuredDataValidator(IStructuredDataManager manager) : base(manager)
		{
			// A parsed document needs its source file id, the file content and the parser that was
			// used.
			Add(new RequiredValidator("DocumentFileId"));
			Add(new RequiredValidator("FileContent"));
			Add(new RequiredValidator("Parser"));
		}
		#endregion
	}
}
