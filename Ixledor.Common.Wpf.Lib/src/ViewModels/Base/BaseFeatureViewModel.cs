using System;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// Base for feature screens that track their open and close times.
    /// </summary>
    public abstract class BaseFeatureViewModel : BaseClosableViewModel
    {
        protected BaseFeatureViewModel()
        {
        }

        public DateTime LastOpened { get; set; }

        public DateTime LastClosed { get; set; }

        /// <summary>
        /// True while the screen is open: its last open is later than its last close.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.LastOpened > this.LastClosed;
            }
        }
    }
}
