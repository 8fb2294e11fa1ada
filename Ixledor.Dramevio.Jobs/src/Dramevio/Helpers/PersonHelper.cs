/*
 * Copies a person's identity details onto a company contact, and decides whether a person is
 * currently excluded from recruitment from their exclusion status and an inactive date window.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Helpers
{
    public static class PersonHelper
    {
        /// <summary>
        /// Links the contact to the person through PersonId. The contact's own Id and company
        /// fields stay unchanged.
        /// </summary>
        public static void CopyToContact(IPerson person, ICompanyContact contact)
        {
            contact.PersonId = person.Id;
            contact.Title = person.Title;
            contact.FirstName = person.FirstName;
            contact.MiddleName = person.MiddleName;
            contact.LastName = person.LastName;
            contact.KnownAs = person.KnownAs;
            contact.BirthDay = person.BirthDay;
            contact.BirthMonth = person.BirthMonth;
            contact.BirthYear = person.BirthYear;
            contact.RecordImagePermissionGroup = person.RecordImagePermissionGroup;
            contact.StatusColour = person.StatusColour;
        }

        /// <summary>
        /// Any status other than Included counts as excluded only while today falls inside the
        /// inactive window. A missing start or end becomes DateTime.MinValue or MaxValue, which
        /// leaves the window open on that side; with both missing, the window spans every date.
        /// </summary>
        public static bool IsExcludedFromRecruitment(IPerson person)
        {
            if (person.RecruitmentExclusionStatus == RecruitmentExclusionStatus.Included) return false;

            return DateTimeHelper.IsBetween(DateTime.Today,
                                            person.InactiveStartDate ?? DateTime.MinValue,
                                            person.InactiveEndDate ?? DateTime.MaxValue);
        }
    }
}
