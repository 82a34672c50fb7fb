using System.Windows;
using System.Windows.Controls;

namespace libmpv.VistaDialog
{
	/// <summary>
	/// A small modal window that shows one message, titled with it too.
	/// </summary>
	public sealed class InfoDialog : Window
	{
		public InfoDialog()
		{
			this.SizeToContent = SizeToContent.WidthAndHeight;
			this.ResizeMode = ResizeMode.NoResize;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
		}

		public void SetMessage(string message)
		{
			this.Title = message;
			this.Content = new TextBlock { Text = message, Margin = new Thickness(24) };
		}
	}
}
