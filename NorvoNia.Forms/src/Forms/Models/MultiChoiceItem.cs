/*
 * A selectable option for choice lists, carrying an id, a title and a Selected flag that notifies
 * bindings when it changes. SingleOptionItem adds a command to run when chosen and can take its
 * initial selection from a predicate.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorvoNia.Framework.Abstractions;

namespace NorvoNia.Forms.Models
{
	public class SingleOptionItem : OptionItem
	{
		public SingleOptionItem()
		{
		}

		public SingleOptionItem(string id, string title, ICommand command, bool selected = false)
		{
			Id = id;
			Title = title;
			OnSelected = command;
			Selected = selected;
		}

		public SingleOptionItem(string id, string title, ICommand command, Func<SingleOptionItem, bool> isSelected)
		{
			Id = id;
			Title = title;
			OnSelected = command;
			// The predicate runs after Id, Title and OnSelected are set, so it can read them to
			// decide the starting selection.
			Selected = isSelected(this);
		}

		public ICommand OnSelected { get; set; }

	}

	public class OptionItem : INotifyPropertyChanged, IHasStringId, ISelectableOption, IHasTitleWithId, IHasStringTitle, ICanBeSelected
	{
		bool _Selected;

		public string Id { get; set; }
		public string Title { get; set; }

		public bool Selected
		{
			get { return _Selected; }
			set
			{
				// PropertyChanged is raised only on a real change, so setting the same value again
				// causes no binding refresh.
				if (_Selected != value)
				{
					_Selected = value;
					OnPropertyChanged();
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		// This method is called by the Set accessor of each property.
		// The CallerMemberName attribute that is applied to the optional propertyName
		// parameter causes the property name of the caller to be substituted as an argument.
		protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{
			// Copying the handler to a local first keeps a subscriber removed between the check
			// and the call from causing a null invoke.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}


	}
}
