/*
 * Builds the main window, then places an AccountView for the signed-in OS user into AccountHost.
 */
using System;
using System.Windows;
using Player.Views;
using torvizo_player.Classes;

namespace Player
{
	public sealed partial class MainWindow : Window
	{
		public MainWindow()
		{
			this.InitializeComponent();
			this.AccountHost.Content = new AccountView(new Account { Name = Environment.UserName });
		}
	}
}
