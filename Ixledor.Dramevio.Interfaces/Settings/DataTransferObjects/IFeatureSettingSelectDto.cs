using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects
{
    public interface IFeatureSettingSelectDto : ICommonDataTransferObject, IFeatureSettingDto
    {
}
}
