/*
 * Base list cell that takes a fresh GUID string as its id when built and runs OnRefresh each time
 * the bound SetToRefresh integer changes; Dispose just forwards to OnDispose, and XamColumnCell is
 * a stack layout carrying a column count.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
	public class XamCell : Xamarin.Forms.ViewCell
	{
		protected bool Disposed = false;
		public double ParentWidth { get; set; }

		public bool IsScrolling { get; protected set; }

		public bool Visible { get; protected set; } = false;

		public string Uid { get; set; }

		const string nameSetToRefresh = "SetToRefresh";

		public static readonly Xamarin.Forms.BindableProperty SetToRefreshProperty =
			Xamarin.Forms.BindableProperty.Create(nameSetToRefresh, typeof(int), typeof(XamCell), (int)0, Xamarin.Forms.BindingMode.TwoWay);

		public int SetToRefresh
		{
			get { return (int)GetValue(SetToRefreshProperty); }
			set { SetValue(SetToRefreshProperty, value); }
		}

		public XamCell() : base()
		{
			Uid = Guid.NewGuid().ToString();
		}

		public virtual void ShowImages()
		{

		}

		public virtual void ProcessSizeUpdating(double parentWidth)
		{
		}


		/// <summary>
		/// Bind to an integer source property; each change of it, say 3 to 4, runs OnRefresh, while
		/// setting the same value again does not.
		/// </summary>
		public void SetRefreshBinding(string propertyName)
		{
			this.SetBinding(XamCell.SetToRefreshProperty, propertyName);
		}

		public virtual void OnRefresh()
		{

		}

		public virtual void OnDispose()
		{

		}

		public void Dispose()
		{
			OnDispose();
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName == nameSetToRefresh)
			{
				OnRefresh();
			}
		}
	}
	public class XamColumnCell : Xamarin.Forms.StackLayout
	{
		public int Columns { get; set; }
	}
}
