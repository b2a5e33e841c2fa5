// Stand-in for the sign-in service behind the Unity engine's Social API (Google Play Games on the phone).
// There is no sign-in service here: authentication answers false, and the leaderboard UI says it was asked for.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();

        public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard UI asked for"); }
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Debug.Log("Social: no sign-in service here");
            callback(false);
        }
    }
}
