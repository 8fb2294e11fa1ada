/*
 * Window view model base that owns a master menu and a quick-link list, raising change
 * notifications for both. Assigning a menu model also points that menu back at this window, which
 * MenuViewModel uses to reach the quick-link list.
 */
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    public abstract class BaseMasterMenuWindowViewModel : WindowViewModel
    {
        private MasterMenuViewModel _masterMenuModel;
        private MasterQuickLinkViewModel _masterQuickLinkModel;
        public MasterMenuViewModel MasterMenuModel
        {
            get
            {
                return _masterMenuModel;
            }
            set
            {
                _masterMenuModel = value;
                OnPropertyChanged(nameof(MasterMenuModel));

                // Setting null leaves the previous menu still pointing at this window.
                if (_masterMenuModel != null)
                {
                    _masterMenuModel.MasterMenuWindowModel = this;
                }
            }
        }

        public MasterQuickLinkViewModel MasterQuickLinkModel
        {
            get
            {
                return _masterQuickLinkModel;
            }
            set
            {
                _masterQuickLinkModel = value;
                OnPropertyChanged(nameof(MasterQuickLinkModel));
            }
        }
    }
}
