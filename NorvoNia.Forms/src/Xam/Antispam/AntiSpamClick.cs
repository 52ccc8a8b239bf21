/*
 * Throttles a click handler: Click drops calls made while ClickFunc is running or within 250 ms of
 * the last accepted call.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam.Antispam
{
    public class AntiSpamClick
    {
        public AntiSpamClick(EventHandler func)
        {
            ClickFunc += func;
        }

        public AntiSpamClick()
        {
        }

        public string Tag { get; set; }
        object _sender { get; set; }
        EventArgs _e { get; set; }

        public AntiSpamClick(object sender, EventArgs e)
        {
            _sender = sender;
            _e = e;
        }

        public EventHandler ClickFunc { get; set; }

        bool locked { get; set; }
        bool timerOn { get; set; }

        /// <summary>
        /// ClickFunc receives the sender and args stored by the two-argument constructor, not this
        /// method's arguments. Example: taps at 0, 100 and 300 ms call ClickFunc at 0 and at 300.
        /// </summary>
        public void Click(object sender, EventArgs e)
        {
            if (locked || timerOn)
                return;

            locked = true;
            timerOn = true;

            Device.StartTimer(TimeSpan.FromMilliseconds(250), () =>
            {
                timerOn = false;
                return false;
            });

            ClickFunc?.Invoke(_sender, _e);

            locked = false;
        }
    }
}
