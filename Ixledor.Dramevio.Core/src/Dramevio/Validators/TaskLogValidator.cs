using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the TaskLog validator
	/// </summary>
	public class TaskLogValidator : BaseDataValidator<ITaskLog>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskLogValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public TaskLogValidator(ITaskLogManager manager) : base(manager) { }
		#endregion
	}
}
