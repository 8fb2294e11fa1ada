namespace Ixledor.Dramevio.Interfaces.Settings.UserPreferences
{
    public interface IUserSearchTemplatePreferences
    {
            /// <summary>
        ///     Gets or sets the Id of the Template associated to the <see cref="IUserSearchTemplatePreferences" />.
        /// </summary>
        int TemplateId { get; set; }
}
}
