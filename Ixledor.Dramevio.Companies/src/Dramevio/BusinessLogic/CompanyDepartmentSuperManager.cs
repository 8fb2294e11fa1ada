/*
 * Saves a company department together with its email and telephone communications inside one
 * transaction. The three manager properties create their managers on first access from this
 * instance's data proxy and option mode, plus the user proxy for the communication managers, and
 * reuse them afterwards. Save commits the department workspace first because its Id is needed to
 * link each communication. It then saves email and then telephone, stopping at the first false
 * result. SaveCommunication looks up the communication method id for the record type and commits
 * the item through a new workspace.
 */
using Ixledor.Common.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class CompanyDepartmentSuperManager : BaseSuperManager, ICompanyDepartmentSuperManager
    {
        ICommunicationManager _communicationManager;
        /// <summary>
        /// The ?? assignment builds the manager only while the field is null, so repeated reads
        /// return the same instance.
        /// </summary>
        public ICommunicationManager CommunicationManager
        {
            get
            {
                _communicationManager = _communicationManager ?? new CommunicationManager(UserProxy, DataProxy, ManagerOptionMode);
                return _communicationManager;
            }
        }

        ICommunicationMethodManager _communicationMethodManager;
        public ICommunicationMethodManager CommunicationMethodManager
        {
            get
            {
                _communicationMethodManager = _communicationMethodManager ?? new CommunicationMethodManager(UserProxy, DataProxy, ManagerOptionMode);
                return _communicationMethodManager;
            }
        }

        ICompanyDepartmentManager _companyDepartmentManager;
        public ICompanyDepartmentManager CompanyDepartmentManager
        {
            get
            {
                // Unlike the communication managers, this one receives no user proxy, so the
                // (IDataProxy, ManagerOptionMode?) constructor is chosen.
                _companyDepartmentManager = _companyDepartmentManager ?? new CompanyDepartmentManager(DataProxy, ManagerOptionMode);
                return _companyDepartmentManager;
            }
        }

        /// <summary>
        /// Passes null for both proxies and leaves the option mode null.
        /// </summary>
        public CompanyDepartmentSuperManager() : this(null, null)
        {
        }

        public CompanyDepartmentSuperManager(
            IUserProxy userProxy,
            IDataProxy dataProxy,
            ManagerOptionMode? managerOptionMode = null) : base(
                userProxy,
                dataProxy,
                managerOptionMode)
        {
        }

        public bool Save(
            IWorkspace<ICompanyDepartment> companyDepartmentWorkspace,
            ICommunication email,
            ICommunication telephone)
        {
            // Required joins an ambient transaction if one exists and starts a new one otherwise;
            // the isolation level is ReadCommitted, and "Save" is passed as a label.
            return ExecuteIntoTransaction(
                () =>
                {
                    bool result = companyDepartmentWorkspace.Commit();
                    // If the department commit fails, no communication is attempted.
                    if (!result) return false;

                    var companyDepartment = companyDepartmentWorkspace.Item;

                    // Setting RecordId and TableId links the email to the department that was just
                    // committed. When email is null this step is skipped, and SaveCommunication
                    // treats the null as success.
                    if (email != null)
                    {
                        email.RecordId = companyDepartment.Id;
                        email.TableId = DramevioTableId.CompanyDepartment;
                    }
                    if (!SaveCommunication(email, 
                        CommunicationMethodRecordType.Email, 
                        CommunicationMethodSystemType.All))
                        return false;

                    if (telephone != null)
                    {
                        telephone.RecordId = companyDepartment.Id;
                        telephone.TableId = DramevioTableId.CompanyDepartment;
                    }
                    // This step runs only when the email step succeeded or had nothing to save.
                    if (!SaveCommunication(telephone,
                       CommunicationMethodRecordType.Telephone,
                       CommunicationMethodSystemType.All))
                        return false;

                    return true;
                },
                TransactionScopeOption.Required,
                System.Transactions.IsolationLevel.ReadCommitted,
                "Save");
        }

        bool SaveCommunication(ICommunication item, CommunicationMethodRecordType recordType, CommunicationMethodSystemType systemType)
        {
            // A null communication counts as saved, so Save can pass null for either one.
            if (item == null) return true;
            // The method id is the first item that matches the record type and the system type,
            // which Save always passes as All.
            item.CommunicationMethodId = CommunicationMethodManager.GetFirstItemIdBySystemType(recordType, systemType).Value;
            return CommunicationManager.CreateWorkSpace(item).Commit();
        }
    }
}
