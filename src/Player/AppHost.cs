/*
 * Holds app-wide helpers: one shows a dialog modally over the main window, and one keeps the
 * settings, stored as XML. Settings.Instance is built once, when the Settings type initializes. It
 * is read from settings.xml under the roaming application-data folder, or given default values
 * when that file is missing. Save writes the public properties back to the same file and creates
 * the folder first.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace Player
{
	public static class AppHost
	{
		public static void ShowDialog(Window dialog)
		{
			// Owner is set before ShowDialog so the dialog stays above the main window and can
			// center on it; ShowDialog blocks until it closes, and its result is dropped.
			dialog.Owner = Application.Current.MainWindow;
			dialog.ShowDialog();
		}

		/// <summary>
		/// The program's settings, kept in one file in RoamingDir; with no file yet every value is
		/// its type's default.
		/// </summary>
		public sealed class Settings
		{
			/// <summary>
			/// Per-user roaming application-data folder plus a Player subfolder; Save creates it if
			/// it is missing.
			/// </summary>
			public static string RoamingDir { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Player");

			/// <summary>
			/// Load runs here, so an existing file that is not valid XML for this type makes the
			/// first use of Settings throw.
			/// </summary>
			public static Settings Instance { get; } = Load();

			private static string FilePath
			{
				get
				{
					return Path.Combine(RoamingDir, "settings.xml");
				}
			}

			public bool AutoUpdate { get; set; }

			public bool IsLogo { get; set; }

			public bool AutohidePlaylist { get; set; }

			public bool IsOsd { get; set; }

			public string UserAgent { get; set; }

			public string HeaderFields { get; set; }

			public string RecordingLocation { get; set; }

			public string SnapshotsLocation { get; set; }

			public string Referrer { get; set; }

			public int NetworkTimeout { get; set; }

			public double PlaylistWidth { get; set; }

			public double LogoSize { get; set; }

			public static Settings Load()
			{
				// With no file, every property keeps its type default: false, null strings, 0.
				if (!File.Exists(FilePath))
				{
					return new Settings();
				}
				using (FileStream stream = File.OpenRead(FilePath))
				{
					// XmlSerializer uses the public parameterless constructor and fills only
					// public read-write instance properties, so the static RoamingDir and Instance
					// are never read from the file.
					return (Settings)new XmlSerializer(typeof(Settings)).Deserialize(stream);
				}
			}

			public void Save()
			{
				// CreateDirectory does nothing when the folder already exists.
				Directory.CreateDirectory(RoamingDir);
				// File.Create empties any earlier file, so the saved XML replaces it rather than
				// merging with it.
				using (FileStream stream = File.Create(FilePath))
				{
					new XmlSerializer(typeof(Settings)).Serialize(stream, this);
				}
			}
		}
	}
}
