/*
 * Input kinds for a text box, implicitly numbered from Text = 0 to MergeField = 11.
 */
using System;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum TextBoxInputDataType
    {
        Text,

        Integer,

        Decimal,

        UnsignedInteger,

        UnsignedDecimal,

        Time,

        EmailAddress,

        WebAddress,

        FilePath,

        FolderPath,

        Alpha,

        MergeField
    }
}
