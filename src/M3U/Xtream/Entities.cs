/*
 * Declares three sealed classes with no members, in one shared namespace.
 */
namespace torvizo_player.M3U.Xtream.Entities
{
    public sealed class ServerProfile
    {
    }

    public sealed class MagUserInfo
    {
    }

    public sealed class PlaybackSettings
    {
    }
}
