using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IPersonManager : IBaseBusinessObjectManager<IPerson>
    {
            /// <summary>
        /// Selects the possible duplicate count.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        int SelectPossibleDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// Selects the possible duplicate.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="nameMustMatch"></param>
        /// <returns></returns>
        ICollection<IPerson> SelectPossibleDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress, bool nameMustMatch = false);
        /// <summary>
        /// Finds a specific workspace based on the id of the working item
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IWorkspace<IPerson> GetWorkSpaceByWorkItemId(int id);
        /// <summary>
        /// Selects the possible contact duplicate count.
        /// </summary>
        /// <param name="firstName">Name of the first.</param>
        /// <param name="lastName">Last name of the.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        int SelectPossibleContactDuplicateCount(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        /// <summary>
        /// Selects the possible contact duplicate.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <param name="telephone">The telephone.</param>
        /// <param name="webAddress">The web address.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <returns></returns>
        ICollection<IPerson> SelectPossibleContactDuplicate(string firstName, string lastName, string telephone, string webAddress, string emailAddress);
        void ClearWorkspaces();
        void SetLastCommittedItem(IPerson item);
}
}
