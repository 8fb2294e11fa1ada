/*
 * Gathers a company, a person and the company's contacts, addresses, departments and marketing
 * preferences, and works out a domain name from them. A domain set through SetCompanyDomain takes
 * priority. Otherwise CompanyDomain is derived from the company's default email, or from its
 * default URL when the email is null. BestDomainName prefers the domain used most often in the
 * contacts' valid email addresses, and falls back to CompanyDomain when there is none.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using System.Linq;
    using System.Collections.Generic;
    using System;
    using Ixledor.Dramevio.Helpers;

    public class CompanyContactData : ICompanyContactData {

        /// <summary>
        /// Set only by SetCompanyDomain. When it is non-empty, CompanyDomain returns it without
        /// looking at the company.
        /// </summary>
        private string _mostUsedDomainName;

        public int? CompanyId { get; set; }

        public List<IAddressLink> Addresses { get; set; }

        public List<ICompanyDepartment> CompanyDepartments { get; set; }

        public List<ICompanyContact> Contacts { get; set; }

        public List<IMarketingPreference> MarketingPreferences { get; set; }

        public IPerson Person { get; set; }

        public ICompany Company { get; set; }

        public string CompanyDomain {
            get {
                if(!string.IsNullOrEmpty(_mostUsedDomainName)) {
                    return _mostUsedDomainName;
                }

                var company = Company;
                // Only a null email falls through to the URL. An empty email string is kept, and
                // the method then returns an empty string without trying the URL.
                string text = company?.DefaultEmail ?? company?.DefaultUrl;
                
                if(string.IsNullOrEmpty(text))
                    return string.Empty;
                                
                int index = text.IndexOf("@", StringComparison.CurrentCultureIgnoreCase);

                if(index >= 0) {
                    text = text.Remove(0, index + 1);
                } else {
                    index = text.IndexOf("://", StringComparison.Ordinal);
                    if(index >= 0) {
                        text = text.Remove(0, index + 3);
                    }
                    index = text.IndexOf("www.", StringComparison.CurrentCultureIgnoreCase);
                    if(index >= 0) {
                        text = text.Remove(0, index + 4);
                    }
                    while(text.LastIndexOf('/') > 0) {
                        text = text.Remove(text.LastIndexOf('/'));
                    }
                }

                text = (text ?? "").Trim();

                // Strips trailing digits and punctuation, so "acme.com." becomes "acme.com" and
                // "site123" becomes "site"; text with no letters at all ends up empty.
                while(text.Length >= 1 && !char.IsLetter(text[text.Length - 1])) { //remove suffix numbers or special chars
                    text = text.Remove(text.Length - 1, 1);
                }

                return text;
            }
        }

        public bool DomainNotFound { get; set; }


        /// <summary>
        /// The email helper's result for each contact with a valid email is grouped, and the value
        /// shared by the most contacts wins. Because OrderByDescending is stable, a tie goes to the
        /// group whose first member appears earliest in Contacts. Contacts with missing or invalid
        /// emails are skipped.
        /// </summary>
        public string BestDomainName {
            get {
                if(Contacts == null || Contacts.Count == 0) {
                    return CompanyDomain;
                }

                var domainList = Contacts.Where(contact => CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                                         .Select(contact => CommunicationHelper.GetDomainNameFromContent(contact.DefaultEmail))
                                         .ToList();

                return domainList.Count == 0
                          ? CompanyDomain
                          : domainList.GroupBy(domain => domain)
                                      .OrderByDescending(grp => grp.Count())
                                      .Select(grp => grp.Key)
                                      .First();
            }
        }

        /// <summary>
        /// Passing null or an empty string makes CompanyDomain derive the domain from the company
        /// again.
        /// </summary>
        public void SetCompanyDomain(string domainName) {
            _mostUsedDomainName = domainName;
        }
    }

}
