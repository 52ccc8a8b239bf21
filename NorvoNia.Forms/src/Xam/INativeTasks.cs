using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    /// <summary>
    /// Platform services, resolved through DependencyService; the platform project implements it.
    /// </summary>
    public interface INativeTasks
    {
        /// <summary>
        /// Named platform task: canSleep, cannotSleep, playClickSound, playSound, setMainFont,
        /// setInterfaceFont, registerFont...; unknown names do nothing.
        /// </summary>
        void ExecuteTask(string task, params object[] parameters);

        string GetAppBuild();

        string GetAppVersion();

        void InitPush();

        void PushEnableSound(bool value);

        bool OpenUrl(string url);

        bool OpenInAppFacebook(string user);

        bool OpenInAppInstagram(string user);

        void OpenSettings();

        void OpenGPSSettings();

        bool AskForRating();

        void CloseApp();

        /// <summary>
        /// Top-left corner of the view on the screen, in pixels.
        /// </summary>
        Point GetViewPositionOnScreen(View control);

        List<string> ListAvailableFonts();

        double GetButtonWidth(string text);
    }
}
