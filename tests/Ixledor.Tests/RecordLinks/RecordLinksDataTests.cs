using System;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Xunit;

namespace Ixledor.Tests.RecordLinks
{
    [Collection("The program's static proxy and container")]
    public class RecordLinksDataTests
    {
        [Fact]
        public void RecordIsLinkedOnceAndTheLinksAreReadBackByTarget()
        {
            using (var database = new LoggedOnDatabase())
            {
                var links = new RecordLinkManager((IUserProxy)null, null);
                Assert.NotNull(links.AddLink(DramevioTableId.Job, 10, DramevioTableId.User, 7, RecordLinkRecordType.Interviewer));
                Assert.NotNull(links.AddLink(DramevioTableId.Job, 10, DramevioTableId.User, 8, RecordLinkRecordType.Interviewer));
                // The same link again is not added; a link of no record type is refused.
                Assert.Null(links.AddLink(DramevioTableId.Job, 10, DramevioTableId.User, 7, RecordLinkRecordType.Interviewer));
                Assert.ThrowsAny<Exception>(() => links.AddLink(DramevioTableId.Job, 11, DramevioTableId.User, 9, RecordLinkRecordType.SourceTable));

                var interviewers = new RecordLinkManager((IUserProxy)null, null).Select(RecordLinkRecordType.Interviewer, DramevioTableId.Job, 10);
                Assert.Equal(new[] { 7, 8 }, interviewers.Select(l => l.LinkedRecordId));
                Assert.Empty(new RecordLinkManager((IUserProxy)null, null).Select(RecordLinkRecordType.Interviewer, DramevioTableId.Job, 11));
                Assert.Equal(2, database.ProceduresCalled().Count(p => p == "ip_RecordLinkInsert"));
            }
        }
    }
}
