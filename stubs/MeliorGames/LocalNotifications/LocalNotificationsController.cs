// Stand-in for the device's local notification service, behind the MeliorGames framework's controller.
using System.Collections.Generic;

namespace MeliorGames.LocalNotifications
{
	public sealed class LocalNotificationsController : MonoSingleton<LocalNotificationsController>
	{
		public readonly List<string> ScheduledNotifications = new List<string>();

		public void CancelScheduledNotifications()
		{
			ScheduledNotifications.Clear();
		}
	}
}
