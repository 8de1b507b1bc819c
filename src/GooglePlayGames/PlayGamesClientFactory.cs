using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using UnityEngine;
using Logger = GooglePlayGames.OurUtils.Logger;

namespace GooglePlayGames
{

/// <summary>
/// Factory for creating the correct client as per platform.
/// </summary>
internal class PlayGamesClientFactory
{

    /// <summary>
    /// Gets the platform-specific Play Games client instance.
    /// This method is meant to be called on the native platform only.
    /// </summary>
    /// <returns>The platform-specific Play Games client instance.</returns>
    internal static IPlayGamesClient GetPlatformPlayGamesClient(
        PlayGamesClientConfiguration config) {
        if (Application.isEditor) {
            Logger.d ("Creating IPlayGamesClient in editor, using DummyClient.");
            return new DummyClient ();
        }
        Logger.d("Creating Android IPlayGamesClient Client");

#if UNITY_ANDROID
        return new GooglePlayGames.Native.NativeClient (config,
            new GooglePlayGames.Android.AndroidClient ());
#else
        // PlayGamesClientFactory is in the client assembly, so it needs to remain functional
        // if built in a mixed (client + platform) solution. These errors can only be thrown on
        // running on a deployment target.
        throw new InvalidOperationException("Attempted to create PlayGamesPlatform on " +
            "unsupported platform.");
#endif
    }
}

}
