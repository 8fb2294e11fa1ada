/*
 * Tab item view model base that only passes null to BaseViewModel's constructor.
 */
using System;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.TabControl;

public class BaseTabItemViewModel : BaseViewModel
{
	public BaseTabItemViewModel()
		: base(null)
	{
	}
}
