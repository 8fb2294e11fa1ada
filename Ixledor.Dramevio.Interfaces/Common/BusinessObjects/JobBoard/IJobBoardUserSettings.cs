namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IJobBoardUserSettings
    {
            IJobBoardBroadbeanUserSetting Broadbean { get; }
        IJobBoardIdibuUserSetting Idibu { get; }
        IJobBoardLogicMelonUserSetting LogicMelon { get; }
        string GetXml(bool includeXmlDeclaration, bool includeXmlNamespace);
}
}
