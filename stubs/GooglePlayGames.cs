// Stand-in for Google Play Games (GooglePlayGames): no sign-in service here. The calls print what was
// asked; the sign-in itself is Social's, in UnityEngine.cs.
using System;

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build () {
				return new PlayGamesClientConfiguration ();
			}
		}
	}
}

namespace GooglePlayGames {

	public class PlayGamesPlatform {
		public static void InitializeInstance (BasicApi.PlayGamesClientConfiguration configuration) {
			Console.WriteLine ("Play Games: configured");
		}

		public static void Activate () {
			Console.WriteLine ("Play Games: activated as the Social platform");
		}
	}
}
