/*
 * Acts as a process-wide guard: it keeps one lazily built instance, stores a fresh Guid for it in
 * Settings, and records the class names that report themselves, throwing when a name reports a
 * second time. Init clears the stored id and then reads Mobi so the instance gets built. Mobi
 * refuses to build when a non-empty id is already stored. Once built, the instance subscribes to
 * the "ForTheDoctor" message from Messager, and each message argument is passed on to
 * NotifyInstanceCreation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using NorvoNia.Xam;

namespace NorvoNia.Client
{
    public class Doctor
    {
        protected string Id { get; set; }

        private const string MessageMe = "ForTheDoctor";
        private const string SettingsKey = "DoctorId";
        protected Dictionary<string, string> Instances = new Dictionary<string, string>();
        private static Doctor _instance;

        public static Doctor Mobi
        {
            get
            {
                if (_instance == null)
                {
                    // The id stays in Settings across restarts, so a value left by an earlier run
                    // makes this throw unless Init has cleared it first.
                    var x = Settings.Current.GetValueOrDefault(SettingsKey, "");
                    if (!string.IsNullOrEmpty(x))
                    {
                        throw new Exception("[DOCTOR] Already existing. Multi-instance conflict or maybe You forgot to call Doctor.Init() at app startup.");
                    }
                    _instance = new Doctor();
                    _instance.Id = Guid.NewGuid().ToString();
                    Settings.Current.AddOrUpdateValue(SettingsKey, _instance.Id);

                    // The handler is registered only when the instance is first built, so a single
                    // subscription exists for the process.
                    MessagingCenter.Subscribe<Messager, string>(_instance, MessageMe, async (sender, arg) =>
                    {
                        await _instance.NotifyInstanceCreation(arg);

                    });
                }

                return _instance;
            }

        }

        void Dispose()
        {
            MessagingCenter.Unsubscribe<Messager, string>(_instance, MessageMe);
        }

        string Hello()
        {
            return Guid.NewGuid().ToString();
        }

        public static void Init()
        {
            // Once the instance exists, a second call must not blank the id, because that would
            // allow a later build to pass the check in Mobi.
            if (_instance != null)
                return;
            Settings.Current.AddOrUpdateValue(SettingsKey, string.Empty);
            Mobi.Hello();
        }

        /// <summary>
        /// Instances is keyed by class name and its values stay empty, so each name can be reported
        /// only once per process.
        /// </summary>
        public async Task NotifyInstanceCreation(string fromClassName)
        {
            if (Instances.ContainsKey(fromClassName))
                throw new Exception("[DOCTOR] " + fromClassName + " tryed creating another instance.");
            Instances.Add(fromClassName, "");
        }
    }
}
