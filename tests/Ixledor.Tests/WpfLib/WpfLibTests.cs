using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Language;
using Ixledor.Common.Managers;
using Ixledor.Common.Wpf.Interfaces.Arguments;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Common.Wpf.Lib.BusinessObjects;
using Ixledor.Common.Wpf.Lib.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.ViewModels.Dialog;
using Xunit;

namespace Ixledor.Tests.WpfLib
{
    // The view models that derive from WindowViewModel (the login dialog itself, the input
    // screens) need WPF's PresentationCore to load, which Mono does not have; these tests take the
    // parts of the login and input jobs that run without it. IoC is static, so the classes that
    // set it up share a collection and do not run side by side.
    [Collection("The program's static proxy and container")]
    public class WpfLibTests : IDisposable
    {
        private const string LauncherPassword = "E95A4DF2-9955-4BC2-813C-387BD98D37A9";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void SavedLoginsComeBackEncryptedWithTheLastDefaultFirstAndPasswordsOnlyWhereSaved()
        {
            var filePath = Path.Combine(_folder, "lc.dat");
            ILoginManager manager = new LoginManager(LauncherPassword);
            manager.Load(filePath);
            manager.AssignLogin(new Credential { ServerName = "sql01", DatabaseName = "crm", UserName = "anna", Password = "secret", SavePassword = false }, true);
            manager.AssignLogin(new Credential { ServerName = "sql02", DatabaseName = "crm", UserName = "ben", Password = "hidden", SavePassword = true }, true);
            Assert.DoesNotContain("hidden", File.ReadAllText(filePath));

            var logins = new LoginManager(LauncherPassword).GetLogins(filePath).ToList();
            Assert.Equal(new[] { "sql02.crm.ben", "sql01.crm.anna" }, logins.Select(login => login.DisplayName));
            Assert.Equal(new[] { true, false }, logins.Select(login => login.IsDefault));
            Assert.Equal(new[] { "hidden", null }, logins.Select(login => login.Password));

            Assert.True(manager.RemoveLogin(logins[1]));
            Assert.False(manager.RemoveLogin(logins[1]));
            Assert.Single(new LoginManager(LauncherPassword).GetLogins(filePath));
            Assert.ThrowsAny<Exception>(() => new LoginManager("another key").GetLogins(filePath));
        }

        [Fact]
        public void LoginConfigurationClosesOnlyWithAServerADatabaseAndForTheInternetAHostAndPort()
        {
            IxledorLangLoader.LoadFromEmbedded();
            var dialogs = new MessageDialogs();
            IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            IoC.Register<IMessageDialogService>(dialogs);
            var configuration = new LoginConfigurationViewModel(null) { ServerName = "sql01", LoginUsingInternet = true, LoginUrl = "crm.example", UrlPort = "70000" };
            var closed = 0;
            configuration.Close += (sender, e) => closed++;

            configuration.CloseCommand.Execute(null);
            Assert.Equal(0, closed);
            Assert.Equal("Please fill in these fields:\n\nDatabase name\nPort", dialogs.Cautions.Single());

            configuration.DatabaseName = "crm";
            configuration.UrlPort = "443";
            configuration.CloseCommand.Execute(null);
            Assert.Equal(1, closed);
            Assert.True(configuration.HasValidCredentials);
        }

        [Fact]
        public void InputErrorsShowOnceTheirPropertyIsValidatedButCountAtOnce()
        {
            var errors = new ErrorHandler();
            errors.AddError("CompanyId", "A company is needed", DataErrorSource.Data, "CompanyName");
            errors.UpdateError("Name", "A name is needed", DataErrorSource.Custom, false);

            Assert.Equal(2, errors.ErrorCount);
            Assert.Empty(errors.GetErrors("CompanyName").Cast<string>());

            errors.ValidateProperty("CompanyName");
            Assert.Equal(new[] { "A company is needed" }, errors.GetErrors("CompanyName").Cast<string>());
            Assert.Empty(errors.GetErrors("Name").Cast<string>());

            errors.ClearDataErrors();
            errors.ShowFullValidation();
            Assert.Equal(new[] { "A name is needed" }, errors.GetErrors("Name").Cast<string>());
            errors.UpdateError("Name", null, DataErrorSource.Custom, true);
            Assert.False(errors.HasErrors);
        }

        [Fact]
        public void DecimalEntryShowsItsValueToTheGivenPlacesAndKeepsTheLastGoodValue()
        {
            var entry = new TextToDecimalValueViewModel(false, 2.456m, 2);
            Assert.Equal((2.46).ToString("#0.00"), entry.TextValue);

            entry.SetValue(-1m);
            Assert.Null(entry.TextValue);
            Assert.False(entry.IsEntryValid);

            entry.TextValue = "7";
            entry.TextValue = "seven";
            Assert.False(entry.IsEntryValid);
            Assert.Equal(7m, entry.Value);
        }

        [Fact]
        public void APageShowsOnlyItsOwnRecordsAndDeletingTheLastRecordStepsBackAPage()
        {
            var paging = new RecordPagingViewModel(20) { PagingTotalRecord = 41 };
            paging.SelectedPage = 2;
            Assert.Equal(new[] { 21, 40 }, new[] { paging.PagingStartRecord, paging.PagingEndRecord });

            paging.SelectedPage = 3;
            paging.PagerActionCommand.Execute(RecordActionMessageType.Deleted);
            paging.ReduceRecordCount(1);
            Assert.Equal(2, paging.SelectedPage);
        }

        [Fact]
        public void AFeatureScreenIsActiveFromItsOpeningUntilItsClosing()
        {
            var screen = new FeatureScreen { LastClosed = new DateTime(2024, 5, 1, 9, 0, 0), LastOpened = new DateTime(2024, 5, 1, 10, 0, 0) };
            Assert.True(screen.IsActive);

            screen.LastClosed = new DateTime(2024, 5, 1, 11, 0, 0);
            Assert.False(screen.IsActive);
        }

        private class FeatureScreen : BaseFeatureViewModel
        {
        }

        private class MessageDialogs : IMessageDialogService
        {
            public List<string> Cautions { get; } = new List<string>();

            public bool ShowCautionCancelContinueDialog(string message, string header = null) => true;
            public void ShowCautionDialog(string message, string header = null) => Cautions.Add(message);
            public bool? ShowConfirmationCancelNoYesDialog(string message, string header = null) => true;
            public bool ShowConfirmationNoYesDialog(string message, string header = null) => true;
            public bool? ShowCustomDialog(ICustomDialogBoxArgs customDialogBoxArgs) => true;
            public void ShowErrorDialog(string message, string header = null) { }
            public void ShowInformationDialog(string message, string header = null) { }
            public void ShowWarningDialog(string message, string header = null) { }
            public bool ShowWarningCancelContinueDialog(string message, string header = null) => true;
        }
    }
}
