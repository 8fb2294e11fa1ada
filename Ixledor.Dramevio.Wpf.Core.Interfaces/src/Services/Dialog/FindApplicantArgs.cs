/*
 * Argument type for FindApplicant calls; its only member, an IApplicant property, is private.
 */
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    public class FindApplicantArgs
    {
        public FindApplicantArgs()
        {
        }

        private IApplicant Applicant { get; set; }
    }
}
