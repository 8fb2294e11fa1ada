/*
 * Serializable record of whether a submission to one contact was made and for which people. The
 * interface-typed PersonList setter stores interface items in the concrete Person list that the
 * DataContract serializes. HasTheSamePersonList compares a given id list with the ids that
 * GetPersonIds collects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class ContactApplicantSubmission : IContactApplicantSubmission
    {
        [DataMember(Name = "IsSubmitted")]
        public bool IsSubmitted { get; set; }

        [DataMember(Name = "ContactId")]
        public int ContactId { get; set; }

        [DataMember(Name = "PersonList")]
        public List<Person> PersonList { get; set; }


        // for business logic
        List<IPerson> IContactApplicantSubmission.PersonList
        {
            get { return new List<IPerson>(); }
            set
            {
                // A null value clears the stored list instead of leaving an empty one.
                if (value == null)
                {
                    PersonList = null;
                }
                else
                {
                    PersonList = new List<Person>();
                    foreach (IPerson person in value)
                    {
                        // Each item must be a concrete Person; any other IPerson implementation
                        // throws InvalidCastException here.
                        PersonList.Add((Person)person);
                    }
                }
            }
        }

        public bool HasTheSamePersonList(List<int> personIdList)
        {
            //compare 2 lists	
            return ListHelper.IsIntListTheSame(personIdList, GetPersonIds());
        }

        public List<int> GetPersonIds()
        {
            // Ids come back in PersonList order, and duplicates are kept.
            List<int> result = new List<int>();
            foreach (Person person in PersonList)
            {
                result.Add(person.Id);
            }
            return result;
        }
    }
}
