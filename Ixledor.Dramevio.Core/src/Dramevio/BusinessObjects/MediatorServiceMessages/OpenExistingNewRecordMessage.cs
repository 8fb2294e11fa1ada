/*
 * Carries one SearchRecordData through the mediator; the value is set once by the constructor.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class OpenExistingNewRecordMessage : BaseMediatorMessage
    {
          public OpenExistingNewRecordMessage(SearchRecordData searchRecordData)
        {
            SearchRecordData = searchRecordData;
        }

        public SearchRecordData SearchRecordData { get; private set; }
    }

}
