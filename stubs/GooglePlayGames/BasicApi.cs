// Stand-in for the Play Games plugin's client types: no sign-in service is reached. DummyClient
// is the client that does nothing, as the plugin gives in the editor.
namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient { }

	public struct PlayGamesClientConfiguration { }

	public class DummyClient : IPlayGamesClient { }
}

namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static void d (string msg) { UnityEngine.Debug.Log (msg); }
	}
}
