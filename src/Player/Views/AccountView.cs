/*
 * Shows one account as a control. The constructor keeps the given Account, GetAccount returns that
 * same instance, and when the root grid loads, its Name is copied into NameTextBlock.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using torvizo_player.Classes;

namespace Player.Views
{
	public sealed partial class AccountView : UserControl
	{
		public AccountView(Account account)
		{
			this.InitializeComponent();
			this.account = account;
		}

		public Account GetAccount()
		{
			return this.account;
		}

		private void OnRootGridLoaded(object sender, RoutedEventArgs e)
		{
			this.NameTextBlock.Text = this.GetAccount().Name;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Account account;
	}
}
