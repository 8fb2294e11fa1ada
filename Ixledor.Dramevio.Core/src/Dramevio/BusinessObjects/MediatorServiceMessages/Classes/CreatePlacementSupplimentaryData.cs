/*
 * Carries extra data for creating a placement: optional start and end dates plus work shift and
 * booking rate lists. Callers can fill the lists only through the Add methods, because their
 * setters are private.
 */
using System;
using System.Collections.Generic;

using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages.Classes {
    public class CreatePlacementSupplimentaryData : CommonNewRecordSupplementaryData {
        public CreatePlacementSupplimentaryData() { }

        /// <summary>
        /// Stays null until the first AddWorkShift call, so readers must handle null when no shift
        /// was added; BookingRates behaves the same way.
        /// </summary>
        public IList<IWorkShift> WorkShifts {
            get;
            private set;
        }

        public IList<IBookingRate> BookingRates {
            get;
            private set;
        }

        public DateTime? StartDate {
            get;
            set;
        }

        public DateTime? EndDate {
            get;
            set;
        }

        /// <summary>
        /// Creates the list on first use and then appends the item as given, including a null item.
        /// </summary>
        public void AddWorkShift(IWorkShift workShift) {
            if(WorkShifts == null) {
                WorkShifts = new List<IWorkShift>();
            }

            WorkShifts.Add(workShift);
        }

        public void AddBookingRate(IBookingRate bookingRate) {
            if(BookingRates == null) {
                BookingRates = new List<IBookingRate>();
            }

            BookingRates.Add(bookingRate);
        }
    }
}
