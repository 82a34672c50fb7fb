/*
 * Edits the player's settings on a page whose bindable properties each mirror one member of
 * AppHost.Settings.Instance. Field initializers fill the backing fields from the settings before
 * the constructor runs. LoadSettings then reads everything again through the property setters,
 * which write straight back to the settings object and raise PropertyChanged so bound controls
 * refresh. There is no separate save step: any setter call, whether from a binding, LoadSettings
 * or a browse handler, changes the shared settings at once. The two browse handlers choose a
 * starting folder, open a folder picker and store the chosen path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using libmpv.Extensions;
using libmpv.VistaDialog;

namespace Player.Views
{
	public sealed partial class SettingsPage : Page, INotifyPropertyChanged
	{
		/// <summary>
		/// Every property below follows one pattern: set the backing field, copy it into the
		/// matching AppHost.Settings.Instance member, then raise PropertyChanged. The name passed
		/// must match the property name exactly, or bound controls will not refresh.
		/// </summary>
		public bool IsAutoUpdate
		{
			get
			{
				return this.isAutoUpdate;
			}
			set
			{
				this.isAutoUpdate = value;
				AppHost.Settings.Instance.AutoUpdate = this.isAutoUpdate;
				this.RaisePropertyChanged("IsAutoUpdate");
			}
		}

		public bool IsLogos
		{
			get
			{
				return this.isLogos;
			}
			set
			{
				this.isLogos = value;
				AppHost.Settings.Instance.IsLogo = this.isLogos;
				this.RaisePropertyChanged("IsLogos");
			}
		}

		public bool IsAutohidePlaylist
		{
			get
			{
				return this.isAutohidePlaylist;
			}
			set
			{
				this.isAutohidePlaylist = value;
				AppHost.Settings.Instance.AutohidePlaylist = this.isAutohidePlaylist;
				this.RaisePropertyChanged("IsAutohidePlaylist");
			}
		}

		public bool IsOsd
		{
			get
			{
				return this.isOsd;
			}
			set
			{
				this.isOsd = value;
				AppHost.Settings.Instance.IsOsd = this.isOsd;
				this.RaisePropertyChanged("IsOsd");
			}
		}

		public string UserAgent
		{
			get
			{
				return this.userAgent;
			}
			set
			{
				this.userAgent = value;
				AppHost.Settings.Instance.UserAgent = this.userAgent;
				this.RaisePropertyChanged("UserAgent");
			}
		}

		public string HeaderFields
		{
			get
			{
				return this.headerFields;
			}
			set
			{
				this.headerFields = value;
				AppHost.Settings.Instance.HeaderFields = this.headerFields;
				this.RaisePropertyChanged("HeaderFields");
			}
		}

		public string RecLocation
		{
			get
			{
				return this.recLocation;
			}
			set
			{
				this.recLocation = value;
				AppHost.Settings.Instance.RecordingLocation = this.recLocation;
				this.RaisePropertyChanged("RecLocation");
			}
		}

		public string PicturesLocation
		{
			get
			{
				return this.picturesLocation;
			}
			set
			{
				this.picturesLocation = value;
				AppHost.Settings.Instance.SnapshotsLocation = this.picturesLocation;
				this.RaisePropertyChanged("PicturesLocation");
			}
		}

		public string Referrer
		{
			get
			{
				return this.referrer;
			}
			set
			{
				this.referrer = value;
				AppHost.Settings.Instance.Referrer = this.referrer;
				this.RaisePropertyChanged("Referrer");
			}
		}

		public int NetworkTimeout
		{
			get
			{
				return this.networkTimeout;
			}
			set
			{
				this.networkTimeout = value;
				AppHost.Settings.Instance.NetworkTimeout = this.networkTimeout;
				this.RaisePropertyChanged("NetworkTimeout");
			}
		}

		public double PlaylistWidth
		{
			get
			{
				return this.playlistWidth;
			}
			set
			{
				this.playlistWidth = value;
				AppHost.Settings.Instance.PlaylistWidth = this.playlistWidth;
				this.RaisePropertyChanged("PlaylistWidth");
			}
		}

		public double LogoSize
		{
			get
			{
				return this.logoSize;
			}
			set
			{
				this.logoSize = value;
				AppHost.Settings.Instance.LogoSize = this.logoSize;
				this.RaisePropertyChanged("LogoSize");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// InitializeComponent must come first so that RoamingDirBox exists when LoadSettings
		/// writes to it.
		/// </summary>
		public SettingsPage()
		{
			this.InitializeComponent();
			this.LoadSettings();
		}

		/// <summary>
		/// Runs on every Loaded event of the grid, and WPF can raise Loaded more than once for the
		/// same element, so this dialog can appear more than once.
		/// </summary>
		private void OnGridLoaded(object sender, RoutedEventArgs e)
		{
			InfoDialog infoDialog = new InfoDialog();
			infoDialog.SetMessage("Settings");
			AppHost.ShowDialog(infoDialog);
		}

		/// <summary>
		/// Each setter writes back to AppHost.Settings.Instance, so assigning the values just read
		/// from it leaves them unchanged but raises PropertyChanged for each one.
		/// </summary>
		private void LoadSettings()
		{
			this.RoamingDirBox.Text = AppHost.Settings.RoamingDir;
			this.UserAgent = AppHost.Settings.Instance.UserAgent;
			this.HeaderFields = AppHost.Settings.Instance.HeaderFields;
			this.Referrer = AppHost.Settings.Instance.Referrer;
			this.NetworkTimeout = AppHost.Settings.Instance.NetworkTimeout;
			this.PlaylistWidth = AppHost.Settings.Instance.PlaylistWidth;
			this.LogoSize = AppHost.Settings.Instance.LogoSize;
			this.IsAutoUpdate = AppHost.Settings.Instance.AutoUpdate;
			this.IsLogos = AppHost.Settings.Instance.IsLogo;
			this.IsAutohidePlaylist = AppHost.Settings.Instance.AutohidePlaylist;
			this.IsOsd = AppHost.Settings.Instance.IsOsd;
			// A null or empty recording path gets the default Personal\TORVIZO_TV\TORVIZO_TV,
			// where Personal is the user's Documents folder. The default is stored in the settings
			// first, so the RecLocation assignment below picks it up.
			if (AppHost.Settings.Instance.RecordingLocation.IsNullOrEmpty())
			{
				AppHost.Settings.Instance.RecordingLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TORVIZO_TV", "TORVIZO_TV");
			}
			// Same defaulting for snapshots, which gives Personal\TORVIZO_TV\LiveTV_pic.
			if (AppHost.Settings.Instance.SnapshotsLocation.IsNullOrEmpty())
			{
				AppHost.Settings.Instance.SnapshotsLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TORVIZO_TV", "LiveTV_pic");
			}
			this.RecLocation = AppHost.Settings.Instance.RecordingLocation;
			this.PicturesLocation = AppHost.Settings.Instance.SnapshotsLocation;
		}

		/// <summary>
		/// The picker starts at RecLocation, or at Personal\TORVIZO_TV when that is empty. A folder
		/// that does not exist is written to the settings and then created. If Exists or
		/// CreateDirectory throws, the picker starts at Personal\TORVIZO_TV instead.
		/// </summary>
		private void OnBrowseRecordingsClick(object sender, RoutedEventArgs e)
		{
			string folder = this.RecLocation;
			if (folder.IsNullOrEmpty())
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TORVIZO_TV";
			}
			try
			{
				if (!Directory.Exists(folder))
				{
					AppHost.Settings.Instance.RecordingLocation = folder;
					Directory.CreateDirectory(folder);
				}
			}
			catch
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TORVIZO_TV";
			}
			VistaFolderBrowserDialog vistaFolderBrowserDialog = new VistaFolderBrowserDialog
			{
				Description = "Please select a folder.",
				UseDescriptionForTitle = true,
				SelectedPath = folder
			};
			// ShowDialog returns a nullable bool, and true means the user confirmed a folder. The
			// RecLocation setter already writes RecordingLocation, so the next line stores the
			// same value again.
			if (vistaFolderBrowserDialog.ShowDialog(Application.Current.MainWindow).Value)
			{
				string selectedPath = vistaFolderBrowserDialog.SelectedPath;
				this.RecLocation = selectedPath;
				AppHost.Settings.Instance.RecordingLocation = selectedPath;
			}
		}

		/// <summary>
		/// Works like the recordings handler, but for snapshots: it starts at Personal\LiveTV_pic
		/// when the path is empty and at Personal\TORVIZO_TV after an exception.
		/// </summary>
		private void OnBrowseSnapshotsClick(object sender, RoutedEventArgs e)
		{
			string folder = this.PicturesLocation;
			if (folder.IsNullOrEmpty())
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\LiveTV_pic";
			}
			try
			{
				if (!Directory.Exists(folder))
				{
					AppHost.Settings.Instance.SnapshotsLocation = folder;
					Directory.CreateDirectory(folder);
				}
			}
			catch
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TORVIZO_TV";
			}
			VistaFolderBrowserDialog vistaFolderBrowserDialog = new VistaFolderBrowserDialog
			{
				Description = "Please select a folder.",
				UseDescriptionForTitle = true,
				SelectedPath = folder
			};
			if (vistaFolderBrowserDialog.ShowDialog(Application.Current.MainWindow).Value)
			{
				string selectedPath = vistaFolderBrowserDialog.SelectedPath;
				this.PicturesLocation = selectedPath;
				AppHost.Settings.Instance.SnapshotsLocation = selectedPath;
			}
		}

		/// <summary>
		/// Every setter calls this with its property's name. Nothing happens when no handler is
		/// attached.
		/// </summary>
		private void RaisePropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// These initializers run before the constructor body, so each backing field already holds
		/// the stored setting when InitializeComponent creates bindings that read the properties.
		/// </summary>
		private bool isAutoUpdate = AppHost.Settings.Instance.AutoUpdate;

		private bool isLogos = AppHost.Settings.Instance.IsLogo;

		private bool isAutohidePlaylist = AppHost.Settings.Instance.AutohidePlaylist;

		private bool isOsd = AppHost.Settings.Instance.IsOsd;

		private string userAgent = AppHost.Settings.Instance.UserAgent;

		private string headerFields = AppHost.Settings.Instance.HeaderFields;

		private string recLocation = AppHost.Settings.Instance.RecordingLocation;

		private string picturesLocation = AppHost.Settings.Instance.SnapshotsLocation;

		private string referrer = AppHost.Settings.Instance.Referrer;

		private int networkTimeout = AppHost.Settings.Instance.NetworkTimeout;

		private double playlistWidth = AppHost.Settings.Instance.PlaylistWidth;

		private double logoSize = AppHost.Settings.Instance.LogoSize;
	}
}
