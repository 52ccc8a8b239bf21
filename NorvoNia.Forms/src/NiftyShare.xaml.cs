/*
 * Mirrors the LabelText bindable property into the row label whenever it changes. The row's tap
 * and the share icon's tap become two separate events, Tapped and Shared, each raised with this
 * control as sender. Tag is only stored as a bindable string.
 */
using System;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
	[XamlCompilation( XamlCompilationOptions.Compile )]
	public partial class NiftyShare
	{
		/// <summary>
		/// Property3 is the store behind Tag; both properties default to an empty string and bind
		/// two-way unless a binding says otherwise.
		/// </summary>
		public static readonly BindableProperty LabelTextProperty = BindableProperty.Create( nameLabelText, typeof( string ), typeof( NiftyShare ), string.Empty, BindingMode.TwoWay, null, null );
		public static readonly BindableProperty Property3 = BindableProperty.Create( nameTag, typeof( string ), typeof( NiftyShare ), string.Empty, BindingMode.TwoWay, null, null );

		const string nameLabelText = "LabelText";
		const string nameTag = "Tag";

		public NiftyShare()
		{
			this.InitializeComponent();
		}


		protected override void OnPropertyChanged( string propertyName = null )
		{
			base.OnPropertyChanged( propertyName );

			if( propertyName == nameLabelText )
			{
				// The inner label has no binding of its own, so this copy is what keeps it in step
				// with LabelText.
				this.ControlLabelText.Text = this.LabelText;
			}

		}

		public string LabelText
		{
			get { return (string) this.GetValue( NiftyShare.LabelTextProperty ); }
			set { this.SetValue( NiftyShare.LabelTextProperty, value ); }
		}

		public string Tag
		{
			get { return (string) this.GetValue( NiftyShare.Property3 ); }
			set { this.SetValue( NiftyShare.Property3, value ); }
		}

		public event EventHandler Tapped;

		/// <summary>
		/// Listeners receive this control as sender, not the gesture recognizer.
		/// </summary>
		private async void OnTapped( object sender, EventArgs e )
		{
			Tapped?.Invoke( this, EventArgs.Empty );
		}
		

		public event EventHandler Shared;

		private async void OnShared( object sender, EventArgs e )
		{
			Shared?.Invoke( this, EventArgs.Empty );
		}

		private void ControlContainer_OnDown( object sender, Touch.DownUpEventArgs e )
		{

		}

		private void ControlContainer_OnUp( object sender, Touch.DownUpEventArgs e )
		{

		}

        private void ControlContainer_OnLongPressed(object sender, Touch.LongPressEventArgs e)
        {
          
        }
    }
}
