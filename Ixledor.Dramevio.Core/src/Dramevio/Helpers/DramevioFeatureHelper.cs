/*
 * Holds the built-in default feature layouts for five record tables (applicants, companies,
 * contacts, jobs, placements), each split into five screen locations, and turns them into
 * preference objects. GetDefaultFeatureList routes a table id to a per-table method. That method
 * picks the list for the requested location and passes it to GetCreateFeatureList, which builds
 * one preference per feature in list order. GetDefaultFeatureListByTableId hands out the raw
 * layout objects instead. GetNewFeatureInsertLocation and FeatureIdBefore work on ordered feature
 * lists to place a feature relative to the one before it. All layouts live in public static fields
 * shared by every caller in the process.
 */
using Ixledor.Dramevio.BusinessObjects.UserPreferences;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    public static class DramevioFeatureHelper
    {
        /// <summary>
        /// Default applicant layout, where the order within each list is the display order later
        /// copied into preference objects. The field is public, static and not readonly, and
        /// GetDefaultFeatureListByTableId hands out its lists directly, so any change to them
        /// alters the defaults for every later caller.
        /// </summary>
        public static MainRecordFeatureIds ApplicantFeatureIds = new MainRecordFeatureIds
        {
            Main = new List<DramevioFeature>
            {
                DramevioFeature.Name,
                DramevioFeature.Code,
                DramevioFeature.Phone,
            },
            TopLeft = new List<DramevioFeature>
            {
                DramevioFeature.Address,
                DramevioFeature.Website,
                DramevioFeature.PhoneLandline,
                DramevioFeature.VatNumber,
                DramevioFeature.Email,
            },
            TopRight = new List<DramevioFeature>
            {
                DramevioFeature.OccupationType,
                DramevioFeature.OccupationName,
                DramevioFeature.LicenseSia,
                DramevioFeature.LicenseDla,
                DramevioFeature.ReceiveNewUpdates,
            },
            BottomLeft = new List<DramevioFeature>
            {
                DramevioFeature.ByAppointment,
                DramevioFeature.NiNumber,
                DramevioFeature.DateOfBirth,
                DramevioFeature.Gender,
                DramevioFeature.Nationality,
                DramevioFeature.Availability,
                DramevioFeature.ProvideOwnCar,
                DramevioFeature.CommuteDistance,
                DramevioFeature.RateType,
                DramevioFeature.Rate,
            },
            BottomRight = new List<DramevioFeature>
            {
                DramevioFeature.NewRecord,
                DramevioFeature.AppliedRestrictedJob,
                DramevioFeature.EmailValidated,
                DramevioFeature.AppliedExclusiveJob,
                DramevioFeature.Unavailable,
                DramevioFeature.WorkedRecently,
                DramevioFeature.PreventJobUpdates,
                DramevioFeature.WhistleBlower,
            },
        };

        /// <summary>
        /// Company defaults: Main also carries MarketingPipeline, and CompanyWebsite and
        /// CompanyEmail stand where the applicant layout uses Website and Email.
        /// </summary>
        public static MainRecordFeatureIds CompanyFeatureIds = new MainRecordFeatureIds
        {
            Main = new List<DramevioFeature>
            {
                DramevioFeature.Name,
                DramevioFeature.Code,
                DramevioFeature.Phone,
                DramevioFeature.MarketingPipeline,
            },
            TopLeft = new List<DramevioFeature>
            {
                DramevioFeature.Address,
                DramevioFeature.CompanyWebsite,
                DramevioFeature.PhoneLandline,
                DramevioFeature.VatNumber,
            },
            TopRight = new List<DramevioFeature>
            {
                DramevioFeature.CompanyEmail,
                DramevioFeature.PoNumber,
                DramevioFeature.WhistleBlower,
            },
            BottomLeft = new List<DramevioFeature>
            {
                DramevioFeature.DateOfBirth,
                DramevioFeature.Gender,
                DramevioFeature.ByAppointment,
                DramevioFeature.NiNumber,
                DramevioFeature.Nationality,
                DramevioFeature.Availability,
                DramevioFeature.GdloCompany,
                DramevioFeature.CommuteDistance,
                DramevioFeature.RateType,
            },
            BottomRight = new List<DramevioFeature>
            {
                DramevioFeature.NewRecord,
                DramevioFeature.Unavailable,
                DramevioFeature.WorkedRecently,
                DramevioFeature.PreventJobUpdates,
            },
        };

        /// <summary>
        /// Contact defaults, with the same five groups as applicants but fewer entries, e.g. no
        /// Website in TopLeft and only PoNumber and WhistleBlower in TopRight.
        /// </summary>
        public static MainRecordFeatureIds ContactFeatureIds = new MainRecordFeatureIds
        {
            Main = new List<DramevioFeature>
            {
                DramevioFeature.Name,
                DramevioFeature.Code,
                DramevioFeature.Phone,
            },
            TopLeft = new List<DramevioFeature>
            {
                DramevioFeature.Address,
                DramevioFeature.PhoneLandline,
                DramevioFeature.VatNumber,
                DramevioFeature.Email,
            },
            TopRight = new List<DramevioFeature>
            {
                DramevioFeature.PoNumber,
                DramevioFeature.WhistleBlower,
            },
            BottomLeft = new List<DramevioFeature>
            {
                DramevioFeature.ByAppointment,
                DramevioFeature.NiNumber,
                DramevioFeature.DateOfBirth,
                DramevioFeature.Gender,
                DramevioFeature.Nationality,
                DramevioFeature.Availability,
                DramevioFeature.CommuteDistance,
                DramevioFeature.RateType,
                DramevioFeature.Rate,
            },
            BottomRight = new List<DramevioFeature>
            {
                DramevioFeature.NewRecord,
                DramevioFeature.Unavailable,
                DramevioFeature.WorkedRecently,
                DramevioFeature.PreventJobUpdates,
            },
        };

        /// <summary>
        /// Job defaults: TopRight holds the dates in the order published, start, take-down, and
        /// BottomRight leads with UrgentJob.
        /// </summary>
        public static MainRecordFeatureIds JobFeatureIds = new MainRecordFeatureIds
        {
            Main = new List<DramevioFeature>
            {
                DramevioFeature.Name,
                DramevioFeature.Code,
                DramevioFeature.Phone,
                DramevioFeature.Others,
                DramevioFeature.OtherVarious,
            },
            TopLeft = new List<DramevioFeature>
            {
                DramevioFeature.Address,
                DramevioFeature.VatNumber,
            },
            TopRight = new List<DramevioFeature>
            {
                DramevioFeature.PublishedDate,
                DramevioFeature.StartDate,
                DramevioFeature.TakeDownDate,
            },
            BottomLeft = new List<DramevioFeature>
            {
                DramevioFeature.DateOfBirth,
                DramevioFeature.ByAppointment,
                DramevioFeature.NiNumber,
                DramevioFeature.Nationality,
                DramevioFeature.Availability,
                DramevioFeature.RateType,
            },
            BottomRight = new List<DramevioFeature>
            {
                DramevioFeature.UrgentJob,
                DramevioFeature.NewRecord,
                DramevioFeature.AppliedRestrictedJob,
                DramevioFeature.EmailValidated,
                DramevioFeature.AppliedExclusiveJob,
                DramevioFeature.Unavailable,
                DramevioFeature.WorkedRecently,
                DramevioFeature.PreventJobUpdates,
                DramevioFeature.WhistleBlower,
            },
        };

        /// <summary>
        /// Placement defaults. One feature can sit in a different location per table: StartDate is
        /// alone in BottomRight here but in TopRight for jobs, and TakeDownDate comes before
        /// PublishedDate.
        /// </summary>
        public static MainRecordFeatureIds PlacementFeatureIds = new MainRecordFeatureIds
        {
            Main = new List<DramevioFeature>
            {
                DramevioFeature.Name,
                DramevioFeature.Code,
                DramevioFeature.Phone,
                DramevioFeature.OtherVarious,
                DramevioFeature.CsaTableHash,
            },
            TopLeft = new List<DramevioFeature>
            {
                DramevioFeature.Address,
                DramevioFeature.VatNumber,
                DramevioFeature.Currency,
            },
            TopRight = new List<DramevioFeature>
            {
                DramevioFeature.TakeDownDate,
                DramevioFeature.PublishedDate,
            },
            BottomLeft = new List<DramevioFeature>
            {
                DramevioFeature.DateOfBirth,
                DramevioFeature.ByAppointment,
                DramevioFeature.NiNumber,
                DramevioFeature.Nationality,
                DramevioFeature.Availability,
                DramevioFeature.AskOvertime,
                DramevioFeature.FlammableFire,
                DramevioFeature.RateType,
            },
            BottomRight = new List<DramevioFeature>
            {
                DramevioFeature.StartDate,
            },
        };

        /// <summary>
        /// Routes to the per-table builder, which resolves the location and creates fresh
        /// preference objects on every call. Callers may therefore edit the result without touching
        /// the static layouts.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetDefaultFeatureList(DramevioTableId tableId, MainRecordFeatureLocation location)
        {
            switch (tableId)
            {
                case DramevioTableId.Applicants:
                    return GetApplicantDefaultFeatureList(location);
                case DramevioTableId.Companies:
                    return GetCompanyDefaultFeatureList(location);
                case DramevioTableId.Contacts:
                    return GetContactDefaultFeatureList(location);
                case DramevioTableId.Jobs:
                    return GetJobDefaultFeatureList(location);
                case DramevioTableId.Placements:
                    return GetPlacementDefaultFeatureList(location);
            }
            // Reached only for a table id outside the five handled cases. It throws a plain
            // Exception, whereas GetDefaultFeatureListByTableId returns null for the same input.
            throw new Exception();
        }

        /// <summary>
        /// Maps a location to the matching applicant list. Any value outside the five named
        /// locations throws ArgumentOutOfRangeException before anything is built. The company,
        /// contact, job and placement methods below repeat this pattern against their own layout
        /// fields.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetApplicantDefaultFeatureList(MainRecordFeatureLocation location)
        {
            List<DramevioFeature> featureList;
            switch (location)
            {
                case MainRecordFeatureLocation.TopLeft:
                    featureList = ApplicantFeatureIds.TopLeft;
                    break;
                case MainRecordFeatureLocation.TopRight:
                    featureList = ApplicantFeatureIds.TopRight;
                    break;
                case MainRecordFeatureLocation.BottomLeft:
                    featureList = ApplicantFeatureIds.BottomLeft;
                    break;
                case MainRecordFeatureLocation.BottomRight:
                    featureList = ApplicantFeatureIds.BottomRight;
                    break;
                case MainRecordFeatureLocation.Main:
                    featureList = ApplicantFeatureIds.Main;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Every created preference is stamped with Applicants and with the location that was
            // asked for.
            return GetCreateFeatureList(featureList, location, DramevioTableId.Applicants);
        }

        /// <summary>
        /// Same location switch, reading CompanyFeatureIds and tagging results with Companies.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetCompanyDefaultFeatureList(MainRecordFeatureLocation location)
        {
            List<DramevioFeature> featureList;
            switch (location)
            {
                case MainRecordFeatureLocation.TopLeft:
                    featureList = CompanyFeatureIds.TopLeft;
                    break;
                case MainRecordFeatureLocation.TopRight:
                    featureList = CompanyFeatureIds.TopRight;
                    break;
                case MainRecordFeatureLocation.BottomLeft:
                    featureList = CompanyFeatureIds.BottomLeft;
                    break;
                case MainRecordFeatureLocation.BottomRight:
                    featureList = CompanyFeatureIds.BottomRight;
                    break;
                case MainRecordFeatureLocation.Main:
                    featureList = CompanyFeatureIds.Main;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return GetCreateFeatureList(featureList, location, DramevioTableId.Companies);
        }

        /// <summary>
        /// Same pattern over ContactFeatureIds, tagged with Contacts.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetContactDefaultFeatureList(MainRecordFeatureLocation location)
        {
            List<DramevioFeature> featureList;
            switch (location)
            {
                case MainRecordFeatureLocation.TopLeft:
                    featureList = ContactFeatureIds.TopLeft;
                    break;
                case MainRecordFeatureLocation.TopRight:
                    featureList = ContactFeatureIds.TopRight;
                    break;
                case MainRecordFeatureLocation.BottomLeft:
                    featureList = ContactFeatureIds.BottomLeft;
                    break;
                case MainRecordFeatureLocation.BottomRight:
                    featureList = ContactFeatureIds.BottomRight;
                    break;
                case MainRecordFeatureLocation.Main:
                    featureList = ContactFeatureIds.Main;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return GetCreateFeatureList(featureList, location, DramevioTableId.Contacts);
        }

        /// <summary>
        /// Same pattern over JobFeatureIds, tagged with Jobs.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetJobDefaultFeatureList(MainRecordFeatureLocation location)
        {
            List<DramevioFeature> featureList;
            switch (location)
            {
                case MainRecordFeatureLocation.TopLeft:
                    featureList = JobFeatureIds.TopLeft;
                    break;
                case MainRecordFeatureLocation.TopRight:
                    featureList = JobFeatureIds.TopRight;
                    break;
                case MainRecordFeatureLocation.BottomLeft:
                    featureList = JobFeatureIds.BottomLeft;
                    break;
                case MainRecordFeatureLocation.BottomRight:
                    featureList = JobFeatureIds.BottomRight;
                    break;
                case MainRecordFeatureLocation.Main:
                    featureList = JobFeatureIds.Main;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return GetCreateFeatureList(featureList, location, DramevioTableId.Jobs);
        }

        /// <summary>
        /// Placement variant, where BottomRight yields a single preference for StartDate.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetPlacementDefaultFeatureList(MainRecordFeatureLocation location)
        {
            List<DramevioFeature> featureList;
            switch (location)
            {
                case MainRecordFeatureLocation.TopLeft:
                    featureList = PlacementFeatureIds.TopLeft;
                    break;
                case MainRecordFeatureLocation.TopRight:
                    featureList = PlacementFeatureIds.TopRight;
                    break;
                case MainRecordFeatureLocation.BottomLeft:
                    featureList = PlacementFeatureIds.BottomLeft;
                    break;
                case MainRecordFeatureLocation.BottomRight:
                    featureList = PlacementFeatureIds.BottomRight;
                    break;
                case MainRecordFeatureLocation.Main:
                    featureList = PlacementFeatureIds.Main;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return GetCreateFeatureList(featureList, location, DramevioTableId.Placements);
        }

        /// <summary>
        /// Returns the shared layout object itself rather than a copy, so edits to its lists change
        /// what every default builder produces afterwards. An unknown table id gives null, so
        /// callers must check before reading a location.
        /// </summary>
        public static MainRecordFeatureIds GetDefaultFeatureListByTableId(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.Applicants:
                    return ApplicantFeatureIds;
                case DramevioTableId.Companies:
                    return CompanyFeatureIds;
                case DramevioTableId.Contacts:
                    return ContactFeatureIds;
                case DramevioTableId.Jobs:
                    return JobFeatureIds;
                case DramevioTableId.Placements:
                    return PlacementFeatureIds;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Retrieve the location index for a new member of the configured list
        /// </summary>
        /// <param name="fixedFeatures"></param>
        /// <param name="configuredFeatures"></param>
        /// <param name="featureId"></param>
        /// <returns></returns>
        public static int GetNewFeatureInsertLocation(IList<DramevioFeature> fixedFeatures, IList<UserMainRecordConfigurationPreferences> configuredFeatures, DramevioFeature featureId)
        {
            // Places a feature right after its predecessor in the fixed order. Example: with fixed
            // [Name, Code, Phone] and configured [Phone, Name], inserting Code finds prior Name at
            // configured index 1 and returns 2. Only the immediately preceding fixed feature is
            // tried, so if it is missing from the configured list the result is 0 even when
            // earlier features are present.
            int indexInFixedList = fixedFeatures.IndexOf(featureId);

            // -1 is supplied if the featureId is not found, we can check the index for threshold to assume 0
            if (indexInFixedList <= 0)
            {
                // The first fixed feature and a feature absent from the fixed list both go to the
                // top of the configured list.
                return 0;
            }
            else
            {
                // indexInFixedList is at least 1 here, so the index stays in range.
                var priorFeatureId = fixedFeatures[indexInFixedList-1];
                // FirstOrDefault takes the earliest configured entry with that feature id, so with
                // duplicates the insert goes after the first one; with no match it yields null.
                var priorFeatureInConfigured = configuredFeatures.FirstOrDefault(obj => obj.FeatureId == priorFeatureId);

                // index just after the prior feature ID in the configured list; 0 when the prior is not found
                return configuredFeatures.IndexOf(priorFeatureInConfigured) + 1;
            }
        }

        /// <summary>
        /// Extension on an ordered feature list that returns the neighbour just before the given
        /// feature, with None marking the start of the list. Example on the applicant Main list
        /// [Name, Code, Phone]: Phone gives Code, and Name gives None.
        /// </summary>
        public static DramevioFeature FeatureIdBefore(this IList<DramevioFeature> currentFeatureList, DramevioFeature requestedFeature)
        {
            var featureIndex = currentFeatureList.IndexOf(requestedFeature);
            // A feature missing from the list is treated as a caller error and throws, unlike
            // GetNewFeatureInsertLocation, which maps that case to 0.
            if(featureIndex < 0)
            {
                throw new Exception("Feature Id does not exist in FeatureIdBefore()");
            }

            if (featureIndex == 0)
            {
                return DramevioFeature.None;
            }
            else
            {
                return currentFeatureList[featureIndex - 1];
            }
        }

        /// <summary>
        /// Builds one new preference per feature id, in list order, setting Location, RecordTableId
        /// and FeatureId while other members keep their constructor values. Duplicate ids give
        /// duplicate entries, an empty list gives an empty result, and a null list makes Select
        /// throw ArgumentNullException. ToList runs the projection at once, so the returned list
        /// does not follow later changes to featureList.
        /// </summary>
        public static List<IUserMainRecordConfigurationPreferences> GetCreateFeatureList(List<DramevioFeature> featureList, MainRecordFeatureLocation location, DramevioTableId tableId)
        {
            // The Cast is needed because List<T> is not covariant, so a list of the concrete class
            // cannot be returned as a list of the interface.
            return featureList.Select(featureId => new UserMainRecordConfigurationPreferences()
            {
                Location = location,
                RecordTableId = tableId,
                FeatureId = featureId
            }).Cast<IUserMainRecordConfigurationPreferences>().ToList();
        }
    }
}
