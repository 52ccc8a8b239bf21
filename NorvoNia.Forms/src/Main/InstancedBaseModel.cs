/*
 * Gives a subclass T one shared, lazily created instance per closed type, built with T's
 * parameterless constructor on the first read of Instance.
 */
using NorvoNia.Models;
using Xamarin.Forms;

namespace NorvoNia.Main
{
    public class InstancedBaseModel<T> : XamBaseViewModel where T : new()

    {
        private static T _self;

        public static T Instance
        {
            get
            {
                if (_self == null)
                {
                    _self = new T();
                }

                return _self;
            }
        }
    }
}
