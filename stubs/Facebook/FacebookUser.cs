// Host side, not SDK API: what the Facebook stand-in answers with (set by the example host or a test).
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FacebookUser
    {
        // JSON profile of the user who signs in; null = the login dialog is cancelled.
        public static string Profile;
        // Ids picked in the invite dialog; empty = the dialog is cancelled.
        public static List<string> Friends = new List<string>();
    }
}
