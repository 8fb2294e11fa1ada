using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects {
    /// <summary>
    /// Adds no members; it is the select-side type behind IVisualSettingsSelectDto.
    /// </summary>
    public class VisualSettingsSelectDto : VisualSettingsDto, IVisualSettingsSelectDto {
    }
}
