namespace Ixledor.Common.Lib.Enums.Deployment
{
  /// <summary>
  /// The byte base limits values to 0 to 255. Numbers are grouped by range: executables 1 to 5,
  /// launch configs 10 to 15, dependencies 20s, database packages 30s, third-party components 40s,
  /// and agent, updater and gateway from 50. Each launch config is its executable's number plus 9,
  /// for example 1 becomes 10 and 4 becomes 13.
  /// </summary>
  public enum DeploymentFileType : byte
  {
    Undefined = 0,
    PrimaryApplicationExecutable = 1,
    ApplicationExecutable = 2,
    MicrosoftOutlookAddInVsto = 3,
    MicrosoftWordAddInVsto = 4,
    WebApplicationZip = 5,
    PrimaryApplicationExecutableLaunchConfigurationFile = 10,
    ApplicationExecutableLaunchConfigurationFile = 11,
    MicrosoftOutlookAddInVstoLaunchConfigurationFile = 12,
    MicrosoftWordAddInVstoLaunchConfigurationFile = 13,
    ReleaseIndexFile = 15,
    ExecutableDependency = 20,
    MsiInstaller = 21,
    DatabaseCoreDacpac = 30,
    DatabaseIntegrationDacpac = 31,
    DatabaseBespokeDacpac = 32,
    DatabaseUnknownDacpac = 33,
    DatabaseSystemDacpac = 34,
    DatabaseFunctionalityDacpac = 35,
    ThirdPartyComponentCefSharp = 40,
    ThirdPartyComponentTikaDotNet = 41,
    ThirdPartyComponentUnknown = 49,

    AgentExecutable = 50,
    AgentExecutableLaunchConfigurationFile = 51,
    ServiceUpdaterExecutable = 52,
    ServiceUpdaterLaunchConfigurationFile = 53,
    GatewayExecutable = 54,
    GatewayLaunchConfigurationFile = 55
  }
}
