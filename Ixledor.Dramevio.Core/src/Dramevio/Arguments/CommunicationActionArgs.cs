/*
 * Immutable pair of an action type and the communication it applies to, both fixed by the
 * constructor.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Arguments;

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
