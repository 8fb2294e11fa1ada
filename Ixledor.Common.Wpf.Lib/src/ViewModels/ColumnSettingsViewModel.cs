/*
 * Wraps a list of ColumnProperties that starts empty; callers change its contents but cannot
 * replace it.
 */
using System.Collections.Generic;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class ColumnSettingsViewModel
    {
        public ColumnSettingsViewModel()
        {
            Columns = new List<ColumnProperties>();
        }

        
        public List<ColumnProperties> Columns { get; private set; }
    }
}
