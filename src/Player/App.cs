using System.Windows;

namespace Player
{
	public sealed partial class App : Application
	{
		/// <summary>
		/// What the settings page set is saved on exit, so it is there at the next start.
		/// </summary>
		private void OnExit(object sender, ExitEventArgs e)
		{
			AppHost.Settings.Instance.Save();
		}
	}
}
