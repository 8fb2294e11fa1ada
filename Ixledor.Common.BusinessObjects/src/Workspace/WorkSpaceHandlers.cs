/*
 * Delegate types for workspace callbacks: a notification, a check that returns a bool, and an
 * operation that returns a bool and takes a removeWorkSpace flag that defaults to true.
 */
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.BusinessObjects.Workspace
{
	public delegate void WorkSpaceNotifyHandler<TInterface>(Workspace<TInterface> workSpace) where TInterface : class, ICommonBusinessObject;

	public delegate bool WorkspaceCheckHandler<TInterface>(Workspace<TInterface> workSpace) where TInterface : class, ICommonBusinessObject;

	public delegate bool WorkSpaceOperationHandler<TInterface>(Workspace<TInterface> workSpace, bool removeWorkSpace = true) where TInterface : class,  ICommonBusinessObject;
}
