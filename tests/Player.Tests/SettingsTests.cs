/*
 * Round-trip test: it changes the shared Settings.Instance and saves it to the real settings file
 * in the roaming folder. It then checks that a fresh Load reads the same values back.
 */
using Player;
using Xunit;

public sealed class SettingsTests
{
	[Fact]
	public void SavedSettingsComeBackFromAFreshLoad()
	{
		AppHost.Settings.Instance.IsOsd = true;
		AppHost.Settings.Instance.RecordingLocation = "recordings";
		AppHost.Settings.Instance.NetworkTimeout = 30;
		AppHost.Settings.Instance.LogoSize = 1.5;
		AppHost.Settings.Instance.Save();

		AppHost.Settings loaded = AppHost.Settings.Load();

		Assert.True(loaded.IsOsd);
		Assert.Equal("recordings", loaded.RecordingLocation);
		Assert.Equal(30, loaded.NetworkTimeout);
		Assert.Equal(1.5, loaded.LogoSize);
	}
}
