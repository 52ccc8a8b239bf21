/*
 * Wraps Xamarin.Forms MessagingCenter as an app-wide bus whose sender is always a Messager, so
 * listeners must subscribe through the same class to receive its messages. Most named helpers
 * route through All, which sends a string payload. PushContentSent instead sends a two-element
 * string array, which only SubscribeArray callbacks receive.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NorvoNia.Xam
{
    [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
    public class Messager
    {
        private static Messager instance = null;

        /// <summary>
        /// Puts content at index 0 and param at index 1. Receivers registered with Subscribe, which
        /// expects a string payload, never get this message.
        /// </summary>
        public void PushContentSent(string content, string param)
        {

            var arr = new string[2];
            arr[0] = content;
            arr[1] = param;

            MessagingCenter.Send(this, "PushContentSent", arr);
        }
        

        
        /// <summary>
        /// The instance is created on first read and reused after that, so every caller sends and
        /// subscribes through the same sender object.
        /// </summary>
        public static Messager Notify
        {
            get { return instance ?? (instance = new Messager()); }
        }

        public void All(string message, string args)
        {
            MessagingCenter.Send(this, message, args);
        }

        /// <summary>
        /// Sends the message with an empty payload, as All(message, "") does.
        /// </summary>
        public void All(string message)
        {
            All(message, "");
        }
        public void Doctor(string args)
        {
            MessagingCenter.Send(this, "ForTheDoctor", args);
        }
        

        public void Subscribe(object subscriber, string message, Action<Messager, string> callback)
        {
            MessagingCenter.Subscribe<Messager, string>(subscriber, message, callback);
        }

        public void SubscribeArray(object subscriber, string message, Action<Messager, string[]> callback)
        {
            MessagingCenter.Subscribe<Messager, string[]>(subscriber, message, callback);
        }

        /// <summary>
        /// Unsubscribing must use the same payload type as the subscription, so this call leaves
        /// SubscribeArray registrations in place.
        /// </summary>
        public void Unsubscribe(object subscriber, string message)
        {
            MessagingCenter.Unsubscribe<Messager,string>(subscriber, message);
        }
        

        public void UnsubscribeArray(object subscriber, string message)
        {
            MessagingCenter.Unsubscribe<Messager, string[]>(subscriber, message);
        }

        public void TabBarClicked(int tag)
        {
            All("TabBarClicked", tag.ToString());

        }

        public void TutorialEnded()
        {
            All("TutorialOver", "");

        }

        //WAIT OVER / START
        public void WaitOver()
        {
            // Start and End share the message name Wait and are told apart only by the payload.
            All("Wait","End");
        }
        public void WaitStart()
        {
            All("Wait","Start");
        }
        public void TabBarRendered()
        {
            All("TabBarRendered", "");

        }
       
        
    }

}
