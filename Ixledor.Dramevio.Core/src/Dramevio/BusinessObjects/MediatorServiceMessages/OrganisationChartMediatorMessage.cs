/*
 * Carries an org-chart request for one company. The type is fixed at construction, and further
 * fields are set for drag operations, including a WPF Point for where the drag was captured.
 */
using System.Windows;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class OrganisationChartMediatorMessage : BaseMediatorMessage
    {
        /// <summary>
        /// CompanyId cannot change after construction, but MessageType can be reassigned later, as
        /// InitialiseDragData does.
        /// </summary>
        public OrganisationChartMediatorMessage(int companyId, OrgChartMessageType messageType)
        {
            CompanyId = companyId;
            MessageType = messageType;
        }

        public int CompanyId { get; }

        public int? ContactId { get; set; }

        public ICompanyContact SourceContact { get; set; }

        public OrgChartMessageType MessageType { get; set; }

        #region OrgChart Additional Data
        public int NewDepartmentId { get; set; }

        public ICompanyContact ContactFromList { get; set; }

        public ICompanyContact DraggedContact { get; set; }

        public Point CapturePoint { get; set; }

        public double DraggedWidth { get; set; }

        public bool IsOrgChartInView { get; set; }

        /// <summary>
        /// Switches the message to a drag from the contact list and records the dragged contact as
        /// SourceContact. CapturePoint, DraggedWidth and DraggedContact are left unchanged.
        /// </summary>
        public void InitialiseDragData(ICompanyContact dragContact)
        {
            MessageType = OrgChartMessageType.StartDragFromContactList;
            SourceContact = dragContact;
        }
        #endregion

    }
}
