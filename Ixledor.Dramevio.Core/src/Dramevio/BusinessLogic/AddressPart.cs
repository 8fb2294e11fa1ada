/*
 * Three address components numbered 0 to 2 by declaration order, internal to this assembly.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    enum AddressPart
    {
        Address,
        PostCode,
        Location,
    }
}
