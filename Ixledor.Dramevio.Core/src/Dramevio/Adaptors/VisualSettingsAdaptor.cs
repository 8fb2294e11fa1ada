/*
 * Maps visual settings between the select-row DTO, the write DTO and the business object, copying
 * the same four fields in each direction and casting ControlType between a byte and
 * VisualControlType.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class VisualSettingsAdaptor : CommonWorkspaceAdaptor<IVisualSettings, IVisualSettingsSelectDto, IVisualSettingsDto>
	{
		public override IVisualSettings CreateBusinessObject(IVisualSettingsSelectDto item)
		{
			// This and CreateBusinessObjectFromDto copy identical fields, so a new settings field
			// has to be added to both.
			return new VisualSettings()
			{
				ControlType = (VisualControlType)item.ControlType,
				UserId = item.UserId,
				ControlId = item.ControlId,                
				SettingsData = item.SettingsData,
			};
		}


		public override IVisualSettings CreateBusinessObjectFromDto(IVisualSettingsDto item)
		{
			return new VisualSettings()
			{
				ControlType = (VisualControlType)item.ControlType,
				UserId = item.UserId,
				ControlId = item.ControlId,                
				SettingsData = item.SettingsData,
			};
		}


		public override IVisualSettingsDto CreateDataTransferObject(IVisualSettings item)
		{
			// Builds the concrete DTO type named in full, turning ControlType back into a byte for
			// the DTO field.
			return new Ixledor.Dramevio.DataTransferObjects.VisualSettingsDto()
			{
				ControlType = (byte)item.ControlType,
				UserId = item.UserId,
				ControlId = item.ControlId,                
				SettingsData = item.SettingsData,
			};
		}
	}
}
