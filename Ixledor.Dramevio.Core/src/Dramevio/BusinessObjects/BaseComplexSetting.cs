/*
 * Base for settings that announce changes: derived classes call OnChanged with a TSettingType
 * value, which raises Changed with this object as sender, or does nothing with no subscribers.
 */
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    public abstract class BaseComplexSetting<TSettingType> : Interfaces.Common.BusinessObjects.IBaseComplexSetting<TSettingType>
        where TSettingType : struct, IComparable, IFormattable, IConvertible
    {
        protected void OnChanged(TSettingType settingType)
        {
            Changed?.Invoke(this, settingType);
        }

        public event EventHandler<TSettingType> Changed;

        #region Constructor

        protected BaseComplexSetting()
        {
        }

        #endregion
    }
}
