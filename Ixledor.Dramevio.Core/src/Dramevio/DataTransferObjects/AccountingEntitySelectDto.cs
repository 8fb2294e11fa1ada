/*
 * Extends AccountingEntityDto with HasTimesheets and HasExpenses flags for select results.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AccountingEntitySelectDto : AccountingEntityDto, IAccountingEntitySelectDto
    {
        public bool HasTimesheets { get; set; }

        public bool HasExpenses { get; set; }
    }
}
