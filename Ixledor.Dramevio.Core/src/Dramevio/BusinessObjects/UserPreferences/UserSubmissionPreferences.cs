#region Directives

using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

#endregion

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    /// <summary>
    ///     Business object class implementing the <see cref="IUserSubmissionPreferences" /> interface.
    /// </summary>
    public class UserSubmissionPreferences : BaseUserPreferences, IUserSubmissionPreferences
    {
        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        public UserSubmissionPreferences()
        {
            // The seven kanban flags start as true and the two confirmation flags start as false.
            // This happens only when the object is built with new.
            _showKanbanShortlist = true;
            _showKanbanApplications = true;
            _showKanbanLonglist = true;
            _showKanbanCvSubmissions = true;
            _showKanbanInterviews = true;
            _showKanbanJobOffers = true;
            _showKanbanPlacements = true;
            _automaticContactInterviewConfirmation = false;
            _automaticApplicantInterviewConfirmation = false;
        }

        #endregion

        #region Member variables

        private bool _showKanbanShortlist;
        private bool _showKanbanApplications;
        private bool _showKanbanLonglist;
        private bool _showKanbanCvSubmissions;
        private bool _showKanbanInterviews;
        private bool _showKanbanJobOffers;
        private bool _showKanbanPlacements;
        private bool _automaticContactInterviewConfirmation;
        private bool _automaticApplicantInterviewConfirmation;
        /// <summary>
        /// These three flags have no constructor assignment and so start false.
        /// </summary>
        private bool _showHistoricSubmissions;
        private bool _showHistoricPlacements;
        private bool _isPhotoVisible;


        /// <summary>
        ///     Gets or sets whether the My Applications kanban has applications in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanApplications")]
        public bool ShowKanbanApplications
        {
            // Every setter in this class follows the same pattern. It returns early on an
            // unchanged value and otherwise stores the value, then calls OnChanged.
            get => _showKanbanApplications;
            set
            {
                if(_showKanbanApplications == value)
                {
                    return;
                }
                _showKanbanApplications = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban has longlists in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanLonglist")]
        public bool ShowKanbanLonglist
        {
            get => _showKanbanLonglist;
            set
            {
                if(_showKanbanLonglist == value)
                {
                    return;
                }
                _showKanbanLonglist = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban has shortlists in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanShortlist")]
        public bool ShowKanbanShortlist
        {
            get => _showKanbanShortlist;
            set
            {
                if(_showKanbanShortlist == value)
                {
                    return;
                }
                _showKanbanShortlist = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban shows CvSubmissions in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanCvSubmissions")]
        public bool ShowKanbanCvSubmissions
        {
            get => _showKanbanCvSubmissions;
            set
            {
                if(_showKanbanCvSubmissions == value)
                {
                    return;
                }
                _showKanbanCvSubmissions = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban shows interviews in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanInterviews")]
        public bool ShowKanbanInterviews
        {
            get => _showKanbanInterviews;
            set
            {
                if(_showKanbanInterviews == value)
                {
                    return;
                }
                _showKanbanInterviews = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban shows Job Offers in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanJobOffers")]
        public bool ShowKanbanJobOffers
        {
            get => _showKanbanJobOffers;
            set
            {
                if(_showKanbanJobOffers == value)
                {
                    return;
                }
                _showKanbanJobOffers = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the My Applications kanban has placements in it. Defaulted to true.
        /// </summary>
        [DataMember(Name = "ShowKanbanPlacements")]
        public bool ShowKanbanPlacements
        {
            get => _showKanbanPlacements;
            set
            {
                if(_showKanbanPlacements == value)
                {
                    return;
                }
                _showKanbanPlacements = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether interview confirmation for the Contact is automatic. Defaulted to false.
        /// </summary>
        [DataMember(Name = "AutomaticContactInterviewConfirmation")]
        public bool AutomaticContactInterviewConfirmation
        {
            get => _automaticContactInterviewConfirmation;
            set
            {
                if(_automaticContactInterviewConfirmation == value)
                {
                    return;
                }
                _automaticContactInterviewConfirmation = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether interview confirmation for the Applicant is automatic. Defaulted to false.
        /// </summary>
        [DataMember(Name = "AutomaticApplicantInterviewConfirmation")]
        public bool AutomaticApplicantInterviewConfirmation
        {
            get => _automaticApplicantInterviewConfirmation;
            set
            {
                if(_automaticApplicantInterviewConfirmation == value)
                {
                    return;
                }
                _automaticApplicantInterviewConfirmation = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether historic placements are shown. Defaulted to false.
        /// </summary>
        [DataMember(Name = "ShowHistoricPlacements")]
        public bool ShowHistoricPlacements
        {
            get => _showHistoricPlacements;
            set
            {
                if(_showHistoricPlacements == value)
                {
                    return;
                }
                _showHistoricPlacements = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether historic submissions are shown. Defaulted to false.
        /// </summary>
        [DataMember(Name = "ShowHistoricSubmissions")]
        public bool ShowHistoricSubmissions
        {
            get => _showHistoricSubmissions;
            set
            {
                if(_showHistoricSubmissions == value)
                {
                    return;
                }
                _showHistoricSubmissions = value;
                OnChanged();
            }
        }

        /// <summary>
        ///     Gets or sets whether the photo is visible. Defaulted to false.
        /// </summary>
        [DataMember(Name = "IsPhotoVisible")]
        public bool IsPhotoVisible
        {
            get => _isPhotoVisible;
            set
            {
                // The operands are in reverse order compared with the other guards, but the check
                // is the same.
                if(value == _isPhotoVisible)
                {
                    return;
                }
                _isPhotoVisible = value;
                OnChanged();
            }
        }

        #endregion
    }
}
