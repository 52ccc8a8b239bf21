using System;
using NorvoNia.Specials;
using Xamarin.Essentials;
using NorvoNia.Common.Dto;
using NorvoNia.Xam;
using Xamarin.Forms;
using NorvoNia.Common.Helpers;
using NorvoNia.Models;

namespace NorvoNia
{
	public class CWorld : Models.BaseViewModel
	{

		#region helpers
		public bool IsConnected()
		{
			var current = Connectivity.NetworkAccess;

			if (current == NetworkAccess.Internet)
			{
				// Connection to internet is available
				return true;
			}

			return false;
		}
		public static void Dial(string number)
		{
			try
			{
				PhoneDialer.Open(number);
			}
			catch (ArgumentNullException anEx)
			{
				// Number was null or white space
			}
			catch (FeatureNotSupportedException ex)
			{
				// Phone Dialer is not supported on this device.
			}
			catch (Exception ex)
			{
				// Other error has occurred.
			}
		}

        public static void Mail(string adress)
        {
	        App.Native.OpenUrl("mailto:"+adress);
        }
        #endregion
    }
}
