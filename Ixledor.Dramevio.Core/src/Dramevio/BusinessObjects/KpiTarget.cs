using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// EndDate is optional. A null EndDate leaves the period with no set end date.
	/// </summary>
	public class KpiTarget : CommonBusinessObject, IKpiTarget
    {
		/// <summary>
		/// User Account Id
		/// </summary>
		public int UserId
		{
			get;
			set;
		}

		/// <summary>
		/// Type of KPI
		/// </summary>
		public KpiTargetType KpiTargetType
		{
			get;
			set;
		}

		/// <summary>
		/// Target Value
		/// </summary>
		public decimal TargetValue
		{
			get;
			set;
		}

		/// <summary>
		/// Number of weeks the target period should be
		/// </summary>
		public int NumberOfWeeks
		{
			get;
			set;
		}

		/// <summary>
		/// Start Date of the Target Period
		/// </summary>
		public DateTime StartDate
		{
			get;
			set;
		}

		/// <summary>
		/// End Date of the Target Period
		/// </summary>
		public Nullable<DateTime> EndDate
		{
			get;
			set;
		}
	}
}
