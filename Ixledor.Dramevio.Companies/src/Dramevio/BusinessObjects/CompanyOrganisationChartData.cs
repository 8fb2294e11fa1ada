/*
 * Holds the companies, departments and contacts behind an organisation chart, and keeps a matrix
 * that groups contacts by reporting depth. Level 0 holds contacts without a manager, and level n
 * holds those whose manager sits at level n-1. The matrix is rebuilt from scratch by setting
 * Contacts and by AddContact, RemoveContact and UpdateManager. ApplyContact rebuilds it only when
 * it adds a contact. Changes made straight to the Contacts list are not seen until the next
 * rebuild. The level and group counts read only the matrix, while the parent row walk reads the
 * contacts list.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [Serializable]
    public class CompanyOrganisationChartData : ICompanyOrganisationChartData
    {
        #region Private Fields
        List<ICompanyContact> _contacts;
        /// <summary>
        /// The outer index is the reporting level. The matrix stays null until the first rebuild;
        /// until then the count-at-level methods return 0, but GetNumberOfContactLevels needs it
        /// built.
        /// </summary>
        List<List<ICompanyContact>> _contactMatrix;
        #endregion

        #region Properties

        public int CompanyId { get; set; }
        public List<ICompany> Companies { get; set; }
        public List<ICompanyContact> Contacts 
        {
            get { return _contacts; }
            // Assigning null leaves an empty matrix rather than a null one.
            set 
            { 
                _contacts = value;
                BuildMatrix();
            }
        }
        public List<ICompanyDepartment> Departments { get; set; }

        #endregion

        #region Public Methods

        public int GetNumberOfContactsAtLevel(int levelNumber, int? forManagerId)
        {
            if (_contactMatrix == null || _contactMatrix.Count <= levelNumber)
            {
                return 0;
            }
            else
            {
                int contactsAtLevel = _contactMatrix[levelNumber].Count;

                // A null or non-positive manager id makes this test false, so the whole level is
                // counted. Otherwise only that manager's direct reports are counted: level 1 with
                // managers 5, 5 and 7 gives 2 for manager 5.
                if (forManagerId > 0)
                {
                    contactsAtLevel = 0;
                    foreach (ICompanyContact cc in _contactMatrix[levelNumber])
                    {
                        if (cc.WorkingForCompanyContactId == forManagerId)
                        {
                            contactsAtLevel++;
                        }
                    }
                }

                return contactsAtLevel;
            }
        }

        /// <summary>
        /// Returns the number of distinct manager groups i.e. groups of contacts sharing the same manager at the specified level.
        /// For level zero this is always 1
        /// </summary>
        public int GetNumberOfGroupsAtLevel(int levelNumber)
        {
            // The range check comes first, so an empty chart reports 0 groups at level 0, not 1.
            if (_contactMatrix == null || _contactMatrix.Count <= levelNumber)
            {
                return 0;
            }
            if (levelNumber == 0)
            {
                return 1;
            }

            List<int> groupsAlreadyAdded = new List<int>();
            foreach (ICompanyContact cc in _contactMatrix[levelNumber])
            {
                // A missing manager id is grouped as 0. For example, managers 5, 7 and 5 at one
                // level give 2 groups.
                if (groupsAlreadyAdded.IndexOf((cc.WorkingForCompanyContactId ?? 0)) < 0)
                {
                    groupsAlreadyAdded.Add(cc.WorkingForCompanyContactId ?? 0);
                }
            }
            return groupsAlreadyAdded.Count;
        }

        public bool RemoveContact(int contactId)
        {
            // Needs Contacts to be set, since the lookup iterates over it.
            ICompanyContact contactToRemove = GetContactById(contactId);
            if (contactToRemove == null)
            {
                return false;
            }

            _contacts.Remove(contactToRemove);
            BuildMatrix();
            return true;
        }

        public void AddContact(ICompanyContact contact)
        {
            // Fills the field directly instead of through the setter; the rebuild below covers it.
            if (_contacts == null)
            {
                _contacts = new List<ICompanyContact>();
            }
            _contacts.Add(contact);
            BuildMatrix();
        }

        public bool UpdateManager(int contactId, int? newManagerId, string managerFirstName, string managerLastName, bool isTopLevel)
        {
            ICompanyContact contactToChange = GetContactById(contactId);
            if (contactToChange == null)
            {
                return false;
            }

            // The contact is changed in place. BuildMatrix places contacts only by
            // WorkingForCompanyContactId, so isTopLevel is stored but does not affect the
            // contact's level.
            contactToChange.WorkingForCompanyContactId = newManagerId;
            contactToChange.WorkingForFirstName = managerFirstName;
            contactToChange.WorkingForLastName = managerLastName;
            contactToChange.IsTopLevel = isTopLevel;
            BuildMatrix();
            return true;
        }

        public ICompanyContact GetContactById(int contactId)
        {
            foreach (ICompanyContact cc in _contacts)
            {
                if (cc.Id == contactId)
                {
                    return cc;
                }
            }
            return null;
        }

        public int GetNumberOfContactLevels()
        {
            return _contactMatrix.Count;
        }

        /// <summary>
        /// Updates department data with data from specified department in chart or adds new department to data collection for chart
        /// </summary>
        public void ApplyDepartment(ICompanyDepartment department)
        {
            if (Departments == null)
            {
                Departments = new List<ICompanyDepartment> { department };
            }
            else
            {
                ICompanyDepartment contact = DepartmentById(department.Id);
                if (contact != null)
                {
                    // The matched instance stays in the list rather than being replaced by the one
                    // passed in.
                    contact.CloneCopy(department);
                }
                else
                {
                    Departments.Add(department);
                }
            }
        }

        /// <summary>
        /// Updates contact data with data from specified contact in chart or adds new contact to data collection for chart
        /// </summary>
        public void ApplyContact(ICompanyContact contact)
        {
            if (Contacts == null)
            {
                // Assigning through the setter builds the matrix for the first contact.
                Contacts = new List<ICompanyContact> { contact };
            }
            else
            {
                ICompanyContact cont = ContactById(contact.Id);
                if (cont != null)
                {
                    // There is no rebuild here, so the contact keeps its matrix level even if its
                    // manager id changes.
                    cont.CloneCopy(contact);
                }
                else
                {
                    Contacts.Add(contact);
                    // we need to rebuild the matrix if a new contact has been added
                    BuildMatrix();
                }
            }
        }

        /// <summary>
        /// Returns hierarchical level 'row index' of the direct manager of the specified contact
        /// </summary>
        public int GetParentRowIndexForContactId(int contactId)
        {
            ICompanyContact contact = GetContactById(contactId);
            if (contact == null)
            {
                // -1 marks an unknown contact, as distinct from the 0 returned for a contact with
                // no manager.
                return -1;
            }

            if (!contact.WorkingForCompanyContactId.HasValue)
            {
                return 0;
            }

            int? nextWorkingForId = contact.WorkingForCompanyContactId;
            int contactRowIndex = 0;
            // Walks up the chain and counts each manager found above the direct one; the walk stops
            // at a manager id not among the contacts, and a loop in the chain never ends. E.g. C
            // reports to B, who reports to A at the top: C gives 1.
            while (nextWorkingForId.HasValue)
            {
                int currentWorkingForId = nextWorkingForId.Value;
                nextWorkingForId = null;
                foreach (ICompanyContact cc in Contacts)
                {
                    if (cc.Id == currentWorkingForId)
                    {
                        contactRowIndex++;
                        nextWorkingForId = cc.WorkingForCompanyContactId;
                        break;
                    }
                }
            }

            // The walk counts the direct manager too, so one is taken off. A contact whose manager
            // is top level therefore also gives 0, the same as a top-level contact.
            return contactRowIndex > 0 ? contactRowIndex - 1 : 0;
        }

        #endregion

        #region Private Methods
        private ICompanyDepartment DepartmentById(int id)
        {
            foreach (ICompanyDepartment cd in Departments)
            {
                if (cd.Id == id)
                {
                    return cd;
                }
            }
            return null;
        }
        
        private ICompanyContact ContactById(int id)
        {
            foreach (ICompanyContact cc in Contacts)
            {
                if (cc.Id == id)
                {
                    return cc;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one level per pass: each pass scans every contact, and the loop stops after the
        /// first pass that places nobody, so no level is ever left empty. For example, A with no
        /// manager, B reporting to A and C reporting to B give [A], [B], [C], then a fourth pass
        /// that places nobody. Contacts whose chain never reaches a manager-less contact, through a
        /// missing manager or a loop, appear on no level.
        /// </summary>
        private void BuildMatrix()
        {
            int currentLevel = 0;
            bool contactsAdded = false;

            _contactMatrix = new List<List<ICompanyContact>>();

            if (Contacts == null)
            {
                return;
            }

            do
            {
                // Reset on each pass; it turns false once any contact is placed, which keeps the
                // loop going.
                contactsAdded = true;
                foreach (ICompanyContact cc in Contacts)
                {
                    if (currentLevel == 0
                        && cc.WorkingForCompanyContactId == null)
                    {
                        if (_contactMatrix.Count < currentLevel + 1)
                        {
                            _contactMatrix.Add(new List<ICompanyContact>());
                        }
                        _contactMatrix[currentLevel].Add(cc);
                        contactsAdded = false;
                    }
                    else if (currentLevel > 0)
                    {
                        foreach (ICompanyContact ct in _contactMatrix[(currentLevel - 1)])
                        {
                            if (cc.WorkingForCompanyContactId == ct.Id)
                            {
                                if (_contactMatrix.Count < currentLevel + 1)
                                {
                                    _contactMatrix.Add(new List<ICompanyContact>());
                                }
                                _contactMatrix[currentLevel].Add(cc);
                                contactsAdded = false;
                                // Stops after the first match so a contact is added at most once
                                // per level.
                                break;
                            }
                        }
                    }
                }
                currentLevel++;
            } while (!contactsAdded);
        }

        #endregion
    }
}
