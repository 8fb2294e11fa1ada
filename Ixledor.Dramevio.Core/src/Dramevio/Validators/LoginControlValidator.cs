/*
 * Validates login controls. The constructor requires UserId, caps IpAddress at 50 and MachineName
 * at 255, and rejects an Undefined LoginAction or LoginOption. ValidateGroup returns false without
 * adding any message in two cases: an access-time entry lacks either date, or it overlaps another
 * access-time entry of the same user. Otherwise the item passes only with a valid time range,
 * selected days, and a start before its end.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
	using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Lib.Common;

    public class LoginControlValidator : BaseDataValidator<ILoginControl>
    {
        public LoginControlValidator(ILoginControlManager manager)
			: base(manager)
		{
            this.Add(new RequiredValidator("UserId", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new StringLengthValidator("IpAddress", null, ValidationAction.Save | ValidationAction.Goto, 0, 50));
			this.Add(new StringLengthValidator("MachineName", null, ValidationAction.Save | ValidationAction.Goto, 0, 255));
			this.Add(new EqualsValidator(
				"LoginAction",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
                LoginControlActionType.Undefined));
			this.Add(new EqualsValidator(
				"LoginOption",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
                LoginControlAccessOptionType.Undefined));
		}

		protected override bool ValidateGroup(ILoginControl item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			if (item.LoginAction == LoginControlActionType.AccessTime)
			{
				if (item.StartDate == null || item.EndDate == null)
				{
					return false;
				}

				// The same Id means the item itself, so it is skipped; the first overlap ends the
				// scan.
				foreach (ILoginControl x in this.Manager.Items)
				{
					if (x.LoginAction == LoginControlActionType.AccessTime)
					{
						if (x.UserId == item.UserId && x.Id != item.Id)
						{
							if (DateTimeHelper.DateRagesOverlap(item.StartDate, item.EndDate, x.StartDate, x.EndDate))
							{
								return false;
							}
						}
					}
				}
			}

			// Any item without a valid time range or without selected days fails here, whatever
			// its LoginAction.
			if (item.HasValidTimeRange && item.HasDaysSelected)
			{
				return (DateTimeHelper.IsStartDateBeforeEndDate(item.StartDate, item.EndDate));
			}

			return false;
		}
	}
}
