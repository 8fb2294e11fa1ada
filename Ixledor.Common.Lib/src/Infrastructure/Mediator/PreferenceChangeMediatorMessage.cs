/*
 * Immutable mediator message pairing a PreferenceChangeType, stored as ChargeType, with the
 * changed value held as an untyped object.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public class PreferenceChangeMediatorMessage : BaseMediatorMessage
    {
        public PreferenceChangeMediatorMessage(PreferenceChangeType chargeType, object changeValue)
        {
            ChargeType = chargeType;
            ChangeValue = changeValue;
        }

        public PreferenceChangeType ChargeType { get; }
        public object ChangeValue { get; }
    }
}
