using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    /// <summary>
    /// A setting stored as one serialised object; Changed names the setting to store again.
    /// </summary>
    public interface IBaseComplexSetting<TSettingType>
        where TSettingType : struct, IComparable, IFormattable, IConvertible
    {
        event EventHandler<TSettingType> Changed;
    }
}
