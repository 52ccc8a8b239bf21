// Stand-in for Xamarin.Essentials.VersionTracking: the app is the assembly of the running Xamarin.Forms Application;
// its version gives CurrentBuild (revision), as the host's INativeTasks does.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        static Version AppVersion => (Application.Current?.GetType() ?? typeof(Application)).Assembly.GetName().Version;

        public static string CurrentBuild => AppVersion.Revision.ToString();
    }
}
