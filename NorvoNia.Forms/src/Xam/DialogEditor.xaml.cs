/*
 * Popup editor that opens with the given string. On button click it closes itself without
 * animation and hands the edited text to the callback given at construction.
 */
using System;
using NorvoNia.Xam;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;


namespace NorvoNia.Xam
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DialogEditor
	{
		public string Result { get; set; }

		public DialogEditor(string htmlString, Action<string> callback)
		{
			InitializeComponent();
			MainEditor.Text = htmlString;
			_callback = callback;
		}

		void OnPropertyChanged_Editor(object sender, PropertyChangedEventArgs e)
		{
		}
	
		async void Button_OnClicked(object sender, EventArgs e)
		{
			// The callback runs only after this pop finishes, so it sees the popup already
			// removed.
			await PopupNavigation.Instance.PopAsync(false);
			_callback(MainEditor.Text);
		}
		

		Action<string> _callback;
	}
}
