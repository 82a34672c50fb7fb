/*
 * Holds an account's name as one settable string property.
 */
namespace torvizo_player.Classes
{
	public sealed class Account
	{
		public string Name { get; set; }
	}
}
