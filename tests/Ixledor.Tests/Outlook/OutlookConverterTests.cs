using System;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Integrations.Microsoft.Outlook.BusinessObjects;
using Xunit;

namespace Ixledor.Tests.Outlook
{
    public class OutlookConverterTests
    {
        [Fact]
        public void FoldersAndBodyFormatsBecomeTheNumbersOutlookTakesAndOthersAreRefused()
        {
            Assert.Equal(6, (int)OutlookConverter.ToOulookFolder(OutlookFolder.Inbox));
            Assert.Equal(4, (int)OutlookConverter.ToOulookFolder(OutlookFolder.Outbox));
            Assert.Equal(5, (int)OutlookConverter.ToOulookFolder(OutlookFolder.SentMail));
            Assert.Equal(23, (int)OutlookConverter.ToOulookFolder(OutlookFolder.Junk));
            Assert.Equal(1, (int)OutlookConverter.ToBodyFormat(EmailBodyFormat.PlainText));
            Assert.Equal(2, (int)OutlookConverter.ToBodyFormat(EmailBodyFormat.Html));

            Assert.Throws<ArgumentOutOfRangeException>(() => OutlookConverter.ToOulookFolder(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => OutlookConverter.ToBodyFormat(0));
        }
    }
}
