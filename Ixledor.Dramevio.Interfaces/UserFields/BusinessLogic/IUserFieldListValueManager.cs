using System;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic
{
    public interface IUserFieldListValueManager : IBaseBusinessObjectManager<IUserFieldListValue>
    {
            ICollection<IUserFieldListValue> SelectAll();
        /// <summary>
        /// Reports a duplicate when another value of the same field, with a different Id, has an
        /// equal DecimalValue. It looks first in Items and then in the edits held in WorkSpaces.
        /// Two null values count as equal, so two empty entries match.
        /// </summary>
        bool IsDuplicateDecimalValue(IUserFieldListValue listValue);
        /// <summary>
        /// Uses the same rule as IsDuplicateDecimalValue, applied to IntegerValue. Null equals null
        /// here as well.
        /// </summary>
        bool IsDuplicateIntegerValue(IUserFieldListValue listValue);
        /// <summary>
        /// Uses the same rule, applied to DateTimeValue, which is compared exactly, including the
        /// time part.
        /// </summary>
        bool IsDuplicateDateTimeValue(IUserFieldListValue listValue);
        /// <summary>
        /// Uses the same rule with a case-insensitive comparison in the current culture, so "abc"
        /// and "ABC" match. Two nulls also match.
        /// </summary>
        bool IsDuplicateStringValue(IUserFieldListValue listValue);
        /// <summary>
        /// Uses the same rule, applied to DateValue.
        /// </summary>
        bool IsDuplicateDateValue(IUserFieldListValue listValue);

        IUserFieldListValue FirstOrDefault(Func<IUserFieldListValue, bool> predicate);
}
}
