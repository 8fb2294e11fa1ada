using System;
using System.Linq;
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Tests.BusinessObjects;
using Xunit;

namespace Ixledor.Tests.Adaptors
{
    public interface IThingDto : ICommonDataTransferObject
    {
        string Name { get; set; }
    }

    public class ThingDto : CommonDataTransferObject, IThingDto
    {
        public string Name { get; set; }
    }

    public class ThingAdaptor : CommonWorkspaceAdaptor<IThing, IThingDto, IThingDto>
    {
        public override IThing CreateBusinessObject(IThingDto item) => new Thing { Name = item.Name };

        public override IThing CreateBusinessObjectFromDto(IThingDto item) => CreateCommonBusinessObject(item);

        public override IThingDto CreateDataTransferObject(IThing item) => new ThingDto { Name = item.Name };
    }

    public class AdaptorsTests
    {
        [Fact]
        public void AdaptorMapsABusinessObjectToItsDtoAndBack()
        {
            var created = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.Zero);
            var thing = new Thing { Id = 5, Name = "Ann", RecordStatus = RecordStatus.Archived, CreatedUserId = 2, CreatedDateTimeOffset = created, ModifiedUserFirstName = "Bob", ModifiedUserLastName = "Lee" };
            var adaptor = new ThingAdaptor();

            var dto = adaptor.CreateCommonDataTransferObject(thing);
            Assert.Equal(new object[] { 5, "Ann", (byte)1, 2, created, "Bob" }, new object[] { dto.Id, dto.Name, dto.RecordStatus, dto.CreatedUserId, dto.CreatedDateTimeOffset, dto.ModifiedUserFirstName });

            var back = adaptor.CreateBusinessObjectFromDto(dto);
            Assert.Equal(new object[] { 5, "Ann", RecordStatus.Archived, 2, created.LocalDateTime, "Lee" }, new object[] { back.Id, back.Name, back.RecordStatus, back.CreatedUserId, back.CreatedDateTime, back.ModifiedUserLastName });
        }

        [Fact]
        public void AdaptorPassesNullsAndListsAndSetsTheIdentity()
        {
            var adaptor = new ThingAdaptor();

            Assert.Null(adaptor.CreateCommonBusinessObject(null));
            Assert.Null(adaptor.CreateCommonDataTransferObject(null));
            Assert.Equal(new[] { "A", null }, adaptor.CreateBusinessObjects(new IThingDto[] { new ThingDto { Name = "A" }, null }).Select(t => t?.Name));

            var thing = new Thing();
            adaptor.SetIdentity(new ThingDto { Id = 42 }, thing);
            Assert.Equal(42, thing.Id);
        }
    }
}
