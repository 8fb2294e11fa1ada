using Ixledor.Itris.Interfaces.Common.BusinessObjects;
using Ixledor.Itris.Lib.Communications;

namespace Ixledor.Itris.Arguments;

/// <summary>
/// Immutable pair of an action type and the communication it applies to.
/// </summary>
public class CommunicationActionArgs
{

	public CommunicationActionArgs(CommunicationActionType actionType, ICommunication communication)
	{
		ActionType = actionType;
		Communication = communication;
	}

	public CommunicationActionType ActionType { get; }
	public ICommunication Communication { get; }

}
