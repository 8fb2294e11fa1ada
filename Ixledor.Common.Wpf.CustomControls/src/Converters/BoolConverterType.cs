/*
 * Ten conversion rules, implicitly 0 to 9, with Boolean (0) as the default; the values are
 * positional, so inserting a member renumbers the ones after it.
 */
using System;

namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum BoolConverterType
    {
        Boolean,

        ObjectTrueIfNull,

        ObjectTrueIfNotNull,

        StringTrueIfNotNullOrEmpty,

        StringTrueIfNullOrEmpty,

        ValueTrueIfPositive,

        ValueTrueIfNullOrZero,

        BoolToOpposite,

        ObjectIsEqualTo,

        ObjectIsNotEqualTo,

    }
}
