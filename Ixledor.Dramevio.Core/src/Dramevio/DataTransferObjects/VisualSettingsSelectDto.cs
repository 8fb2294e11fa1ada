/*
 * Adds no members; it only joins VisualSettingsDto with the select interface.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {
    public class VisualSettingsSelectDto : VisualSettingsDto, IVisualSettingsSelectDto {
    }
}
