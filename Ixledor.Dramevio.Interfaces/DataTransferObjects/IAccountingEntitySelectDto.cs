using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IAccountingEntitySelectDto : ICommonDataTransferObject, IAccountingEntityDto
    {
        bool HasTimesheets { get; set; }
        bool HasExpenses { get; set; }
}
}
