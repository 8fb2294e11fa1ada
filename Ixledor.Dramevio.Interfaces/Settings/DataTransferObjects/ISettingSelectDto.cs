using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects
{
    public interface ISettingSelectDto : ICommonDataTransferObject, ISettingDto
    {
}
}
