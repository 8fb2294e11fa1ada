/*
 * Holds a fixed BeforeDateTime and a CurrentDateTime that each refresh moves forward, with the
 * previous current time kept in ChangesAfterDateTime.
 */
using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class CommunityPostStatus : ICommunityPostStatus
    {
        //poco
        private CommunityPostStatus()
        { }

        public CommunityPostStatus(DateTime now)
        {
            BeforeDateTime = now;
            CurrentDateTime = now;
        }

        public DateTime BeforeDateTime { get; private set; }
        public DateTime? ChangesAfterDateTime { get; set; }
        public DateTime CurrentDateTime { get; set; }

        /// <summary>
        /// Copies through the private constructor so that the private-set BeforeDateTime is copied
        /// too.
        /// </summary>
        public ICommunityPostStatus Clone()
        {
            var clone = new CommunityPostStatus();
            clone.BeforeDateTime = BeforeDateTime;
            clone.ChangesAfterDateTime = ChangesAfterDateTime;
            clone.CurrentDateTime = CurrentDateTime;

            return clone;
        }

        public bool TryUpdateBeforeDateTime(DateTime beforeDateTime)
        {
            // Returns false when the value is unchanged, so callers can tell whether anything
            // moved.
            if (BeforeDateTime == beforeDateTime)
            {
                return false;
            }

            BeforeDateTime = beforeDateTime;
            return true;
        }

        public void UpdateCurrentDateTime()
        {
            // For example, a current time of 10:00 refreshed at 10:05 gives changes-after 10:00
            // and current 10:05, using local time.
            ChangesAfterDateTime = CurrentDateTime;
            CurrentDateTime = DateTime.Now;
        }
    }
}
