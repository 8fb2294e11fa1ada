namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.JobBoard
{
    public interface IJobBoardSettings
    {
            IJobBoardBroadbeanSetting Broadbean { get; }
        IJobBoardIdibuSetting Idibu { get; }
        IJobBoardLogicMelonSetting LogicMelon { get; }
        string GetXml(bool includeXmlDeclaration, bool includeXmlNamespace);
}
}
