namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface ISubmissionEmailApplicantSelectDto
    {
            int PersonId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        byte SubmissionLevel { get; set; }
        bool IsActive { get; set; }
        int StatusListItemId { get; set; }
        string StatusName { get; set; }
        /// <summary>
        /// Can be empty when the person has no address.
        /// </summary>
        string EmailAddress { get; set; }
        string Notes { get; set; }
        byte PlacementStatus { get; set; }
}
}
