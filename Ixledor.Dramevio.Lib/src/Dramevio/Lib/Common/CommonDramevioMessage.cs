namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Used to cover common shared messages sent between more than one component/control in dramevio.
	/// Please put messages here before sending them by string.
	/// </summary>
	public enum CommonDramevioMessage
	{
		/// <summary>
		/// Explicit values run 0 to 9 with no gaps; add a new message at the end with the next
		/// number.
		/// </summary>
		SearchListsActiveState = 0,
		MessageSideBarState = 1,
		DiaryOpen = 2,
		MainMenuActivityState = 3,
		GoToNotifications = 4,
		GoToCalls = 5,
		GoToReminders = 6,
		CheckOulookAddinState = 7,
		StartSqlTrace = 8,
		StopSqlTrace = 9,
		SideBarState = MessageSideBarState,
		OpenDiary = DiaryOpen,
		OpenSideBar = 10
	}
}
