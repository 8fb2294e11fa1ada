/*
 * Holds one user's preferences as a set of section objects, one per area such as applicants,
 * e-mail, themes or timesheets, plus a single spell-check flag, and makes them serializable as a
 * data contract. Each section property fills its empty field on first read by calling the base
 * class helper CreatePropertyChangedObject, and routes every assignment through the same helper
 * with both the current and the new object. The explicit interface members hand out the same
 * instances under their interface types, reading through the public getters so that they also
 * trigger the lazy creation.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    /// Only members marked DataMember are serialized, and those are the properties rather than the
    /// backing fields, so writing the object runs every getter; with the lazy getters, each section
    /// is created before it is written, even if nothing had touched it before.
    /// </summary>
    [DataContract]
    public class UserPreferenceCollection : BasePropertyChangedObject, IUserPreferenceCollection
    {
        #region Data member - Preferences

        /// <summary>
        /// The backing fields stay null until the matching property is first read or assigned;
        /// nothing else in the class writes them.
        /// </summary>
        private UserApplicantPreferences _applicant;

        private UserCompanyPreferences _company;

        private UserContactPreferences _contact;

        private UserJobPreferences _job;

        private UserPlacementPreferences _placement;

        private UserAppointmentPreferences _appointment;

        private UserEmailPreferences _email;

        private UserEnvironmentPreferences _environment;

        private UserFeaturePreferences _features;

        private UserFormattingPreferences _formatting;

        private UserGeneralPreferences _general;

        private UserNotificationPreferences _notification;

        /// <summary>
        /// Agenda reuses the notification preferences type but keeps its own field and its own
        /// serialized member, so changing Agenda never alters Notification, and the other way
        /// round.
        /// </summary>
        private UserNotificationPreferences _agenda;

        private UserSearchPreferences _searching;

        private UserShortCutPreferences _shortCuts;

        private UserThemesPreferences _themes;

        private UserSubmissionPreferences _submissions;

        private UserNewRecordPreferences _newRecords;

        private UserTimesheetPreferences _timesheets;

        private UserBroadbeanPreference _broadbean;

        private UserLogicMelonPreference _logicMelon;

        /// <summary>
        /// The DataContractSerializer does not run constructors and calls setters only for members
        /// found in the data, so a section missing from stored data keeps a null field until its
        /// first read creates it.
        /// </summary>
        [DataMember(Name = "Applicant")]
        public UserApplicantPreferences Applicant
        {
            // When the field is null, the helper is called with that null field and its result is
            // stored, so later reads skip the helper while the stored result is non-null.
            get => _applicant ?? (_applicant = CreatePropertyChangedObject(_applicant));
            // The setter does not store value directly: it passes the current section and the new
            // one to the helper and keeps whatever comes back. Any handling of the old and new
            // section therefore lives in the base class, and a new section needs this same call.
            set => _applicant = CreatePropertyChangedObject(_applicant, value);
        }

        [DataMember(Name = "Company")]
        public UserCompanyPreferences Company
        {
            get => _company ?? (_company = CreatePropertyChangedObject(_company));
            set => _company = CreatePropertyChangedObject(_company, value);
        }

        [DataMember(Name = "Contact")]
        public UserContactPreferences Contact
        {
            get => _contact ?? (_contact = CreatePropertyChangedObject(_contact));
            set => _contact = CreatePropertyChangedObject(_contact, value);
        }

        [DataMember(Name = "Job")]
        public UserJobPreferences Job
        {
            get => _job ?? (_job = CreatePropertyChangedObject(_job));
            set => _job = CreatePropertyChangedObject(_job, value);
        }

        [DataMember(Name = "Placement")]
        public UserPlacementPreferences Placement
        {
            get => _placement ?? (_placement = CreatePropertyChangedObject(_placement));
            set => _placement = CreatePropertyChangedObject(_placement, value);
        }

        [DataMember(Name = "Appointment")]
        public UserAppointmentPreferences Appointment
        {
            get => _appointment ?? (_appointment = CreatePropertyChangedObject(_appointment));
            set => _appointment = CreatePropertyChangedObject(_appointment, value);
        }

        [DataMember(Name = "Email")]
        public UserEmailPreferences Email
        {
            get => _email ?? (_email = CreatePropertyChangedObject(_email));
            set => _email = CreatePropertyChangedObject(_email, value);
        }

        [DataMember(Name = "Environment")]
        public UserEnvironmentPreferences Environment
        {
            get => _environment ?? (_environment = CreatePropertyChangedObject(_environment));
            set => _environment = CreatePropertyChangedObject(_environment, value);
        }

        [DataMember(Name = "Features")]
        public UserFeaturePreferences Features
        {
            get => _features ?? (_features = CreatePropertyChangedObject(_features));
            set => _features = CreatePropertyChangedObject(_features, value);
        }

        [DataMember(Name = "Formatting")]
        public UserFormattingPreferences Formatting
        {
            get => _formatting ?? (_formatting = CreatePropertyChangedObject(_formatting));
            set => _formatting = CreatePropertyChangedObject(_formatting, value);
        }

        [DataMember(Name = "General")]
        public UserGeneralPreferences General
        {
            get => _general ?? (_general = CreatePropertyChangedObject(_general));
            set => _general = CreatePropertyChangedObject(_general, value);
        }

        [DataMember(Name = "Notification")]
        public UserNotificationPreferences Notification
        {
            get => _notification ?? (_notification = CreatePropertyChangedObject(_notification));
            set => _notification = CreatePropertyChangedObject(_notification, value);
        }

        [DataMember(Name = "Agenda")]
        public UserNotificationPreferences Agenda
        {
            get => _agenda ?? (_agenda = CreatePropertyChangedObject(_agenda));
            set => _agenda = CreatePropertyChangedObject(_agenda, value);
        }

        [DataMember(Name = "Searching")]
        public UserSearchPreferences Searching
        {
            get => _searching ?? (_searching = CreatePropertyChangedObject(_searching));
            set => _searching = CreatePropertyChangedObject(_searching, value);
        }

        [DataMember(Name = "ShortCuts")]
        public UserShortCutPreferences ShortCuts
        {
            get => _shortCuts ?? (_shortCuts = CreatePropertyChangedObject(_shortCuts));
            set => _shortCuts = CreatePropertyChangedObject(_shortCuts, value);
        }

        [DataMember(Name = "Themes")]
        public UserThemesPreferences Themes
        {
            get => _themes ?? (_themes = CreatePropertyChangedObject(_themes));
            set => _themes = CreatePropertyChangedObject(_themes, value);
        }

        [DataMember(Name = "Submissions")]
        public UserSubmissionPreferences Submissions
        {
            get => _submissions ?? (_submissions = CreatePropertyChangedObject(_submissions));
            set => _submissions = CreatePropertyChangedObject(_submissions, value);
        }

        [DataMember(Name = "NewRecords")]
        public UserNewRecordPreferences NewRecords
        {
            get => _newRecords ?? (_newRecords = CreatePropertyChangedObject(_newRecords));
            set => _newRecords = CreatePropertyChangedObject(_newRecords, value);
        }

        [DataMember(Name = "Timesheets")]
        public UserTimesheetPreferences Timesheets
        {
            get => _timesheets ?? (_timesheets = CreatePropertyChangedObject(_timesheets));
            set => _timesheets = CreatePropertyChangedObject(_timesheets, value);
        }

        [DataMember(Name = "Broadbean")]
        public UserBroadbeanPreference Broadbean
        {
            get => _broadbean ?? (_broadbean = CreatePropertyChangedObject(_broadbean));
            set => _broadbean = CreatePropertyChangedObject(_broadbean, value);
        }

        /// <summary>
        /// A new section follows this shape: a field, a property with this getter and setter, a
        /// DataMember name, and an explicit interface member in the region below.
        /// </summary>
        [DataMember(Name = "LogicMelon")]
        public UserLogicMelonPreference LogicMelon
        {
            get => _logicMelon ?? (_logicMelon = CreatePropertyChangedObject(_logicMelon));
            set => _logicMelon = CreatePropertyChangedObject(_logicMelon, value);
        }

        #endregion

        #region Properties

        /// <summary>
        /// A plain bool with no lazy creation; it is false until set, and it stays false after
        /// deserialization when the data lacks the member, since no constructor runs.
        /// </summary>
        private bool _isCommentsSpellChecked;

        [DataMember(Name = "IsCommentsSpellChecked")]
        public bool IsCommentsSpellChecked {
            get => _isCommentsSpellChecked;
            set {
                // Returning early on an equal value means OnChanged fires only on a real change;
                // for example, setting true twice raises one notification, not two.
                if (_isCommentsSpellChecked == value) { return; }

                _isCommentsSpellChecked = value;
                // The field is written before OnChanged, so anything reacting to the change reads
                // the new value.
                OnChanged();
            }
        }
        #endregion

        #region Explicit Interface Implementation

        /// <summary>
        /// Reads through the Applicant property rather than the field, so callers holding only the
        /// interface still get the lazily created section.
        /// </summary>
        IUserApplicantPreferences IUserPreferenceCollection.Applicant => Applicant;

        IUserCompanyPreferences IUserPreferenceCollection.Company => Company;

        IUserContactPreferences IUserPreferenceCollection.Contact => Contact;

        IUserJobPreferences IUserPreferenceCollection.Job => Job;

        IUserPlacementPreferences IUserPreferenceCollection.Placement => Placement;

        /// <summary>
        /// The block-bodied getters here and on Email behave exactly like the expression-bodied
        /// ones around them.
        /// </summary>
        IUserBroadbeanPreference IUserPreferenceCollection.Broadbean { get => Broadbean; }

        IUserLogicMelonPreference IUserPreferenceCollection.LogicMelon => LogicMelon;

        IUserAppointmentPreferences IUserPreferenceCollection.Appointment => Appointment;

        IUserEmailPreferences IUserPreferenceCollection.Email { get { return Email; } }

        IUserEnvironmentPreferences IUserPreferenceCollection.Environment => Environment;


        IUserFeaturePreferences IUserPreferenceCollection.Features => Features;

        IUserFormattingPreferences IUserPreferenceCollection.Formatting => Formatting;

        IUserGeneralPreferences IUserPreferenceCollection.General => General;

        IUserNotificationPreferences IUserPreferenceCollection.Notification => Notification;

        /// <summary>
        /// Exposed through the same notification interface as Notification, but this returns the
        /// separate Agenda instance.
        /// </summary>
        IUserNotificationPreferences IUserPreferenceCollection.Agenda => Agenda;

        IUserSearchPreferences IUserPreferenceCollection.Searching => Searching;

        IUserShortCutPreferences IUserPreferenceCollection.ShortCuts => ShortCuts;

        IUserThemesPreferences IUserPreferenceCollection.Themes => Themes;

        IUserSubmissionPreferences IUserPreferenceCollection.Submissions => Submissions;

        IUserNewRecordPreferences IUserPreferenceCollection.NewRecords => NewRecords;

        /// <summary>
        /// Only getters are implemented explicitly, so the interface properties are read-only, and
        /// code holding only the interface cannot swap a section without going through this class's
        /// public setters.
        /// </summary>
        IUserTimesheetPreferences IUserPreferenceCollection.Timesheets => Timesheets;

        #endregion
    }
}
