namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// Data obejct class for JobProject 
    /// </summary>
    public class JobProject : CommonBusinessObject, IJobProject
    {
        #region IJobProject Public Property Definitions

        /// <summary>
        /// Gets or sets the CompanyId 
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the Name 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets a single line version of the Description
        /// </summary>
        public string DescriptionSingleLine
        {
            get
            {
                // Line breaks in the description are joined with " - ", so the text fits on one
                // display line.
                return Ixledor.Common.Lib.Helpers.StringHelper.SingleLine(this.Description, " - ");
            }
        }

        #endregion
    }
}
