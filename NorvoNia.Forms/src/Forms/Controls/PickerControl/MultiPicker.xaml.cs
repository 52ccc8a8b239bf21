/*
 * Completes the code-built picker. The constructor registers the control and its default template
 * in a name scope, sets a fade popup animation and hooks a loader that builds the template
 * content. Static Present helpers turn item lists into a MultiPicker, set its title, items,
 * selection mode and submit command, then call Show. The single-option helpers send the submitted
 * item to a per-item command or to a caller's command. The multi-option helper passes min, max and
 * the custom action through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorvoNia.Forms.Common;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Models;
using NorvoNia.Framework.Abstractions;
using NorvoNia.Libs.UI.Controls;
using Rg.Plugins.Popup.Animations;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NorvoNia.Forms.Controls.PickerControl
{
	public partial class MultiPicker : OptionsPicker
	{
		private double _HotspotTopHeight;
		private double _HotspotBottomHeight;
		private double _HotspotLeftWidth;
		private double _HotspotLeftHeight;

		private OptionsPicker ThisControl;
		private ControlTemplate DefaultTemplate;

		public MultiPicker()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting LoadTemplate makes ControlTemplateLoader build the template's content when it is
		/// needed; the template and this picker are handed over as parentValues.
		/// </summary>
		private void InitializeComponent()
		{
			var animation = new FadeAnimation
			{
				DurationIn = 150,
				DurationOut = 100,
				EasingIn = Easing.SinOut,
				EasingOut = Easing.SinIn,
				HasBackgroundAnimation = true
			};

			var template = new ControlTemplate();

			INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
			NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("ThisControl", this);
			if (StyleId == null)
			{
				StyleId = "ThisControl";
			}
			nameScope.RegisterName("DefaultTemplate", template);

			ThisControl = this;
			DefaultTemplate = template;

			HasSystemPadding = false;
			Animation = animation;

			var templateLoader = new ControlTemplateLoader
			{
				parentValues = new object[] { template, this },
				root = this
			};
			((IDataTemplate)template).LoadTemplate = templateLoader.LoadDataTemplate;

			Resources.Add("TestTemplated_DefaultTemplate", template);
		}

		/// <summary>
		/// Applies the default template only when no template has been set by the time the picker
		/// gets a parent, so a caller's own ControlTemplate is kept.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (ControlTemplate == null)
			{
				ControlTemplate = DefaultTemplate;
			}
		}

		public static IList<OptionItem> BuildMultiselectionList(IEnumerable<IHasTitleWithId> list,Func<IHasTitleWithId,bool> isSelected)
		{
			int i = 0;
			var ret = new List<OptionItem>();
			foreach (var item in list)
			{
				var itemOption = new OptionItem()
				{
					Id = item.Id,
					Title = item.Title ?? ""
				};

				// A null isSelected leaves Selected at OptionItem's default, and a null Title
				// becomes an empty string.
				if (isSelected != null)
				{
					itemOption.Selected = isSelected(item);
				}
                     
				ret.Add(itemOption);
				i++;
			}

			return ret;
		}
		public static void PresentForMultiOptions(IList<OptionItem> list, ICommand onSubmit, int min = -1, int max = -1, string title = null,
			string customActionTitle = null,ICommand customActionCommand=null)
		{
			// A null or empty title falls back to the ResStrings.Selection text.
			string strtitle = ResStrings.Selection;
			if (!string.IsNullOrEmpty(title))
			{
				strtitle = title;
			}

			var picker = new MultiPicker()
			{
				Title = strtitle,
				ItemsSource = list,
				MultiselectMin = min,
				MultiselectMax = max,
				CommandOnSubmit = onSubmit,
				CustomActionTitle = customActionTitle,
				CommandCustomAction = customActionCommand
			};
			picker.Show();
		}

		public static void PresentForSingleOption(IEnumerable<PickerOption> buttons, string title = null)
		{
			string strtitle = "";
			if (!string.IsNullOrEmpty(title))
			{
				strtitle = title;
			}
			// The counter starts at -1 and is incremented before use, so the Ids are zero-based
			// positions as strings: the first option gets "0" and the third gets "2".
			int i = -1;
			var tmp = new List<SingleOptionItem>();
			foreach (var action in buttons)
			{
				i++;
				var item = new SingleOptionItem()
				{
					OnSelected =action.OnSelected,
					Selected = action.Selected,
					Title = action.Title,
					Id = i.ToString()
				};
				tmp.Add(item);
			}
			var picker = new MultiPicker()
			{
				ItemsSource = tmp,
				Title = strtitle,
				Multiselect = false,
				CommandOnSubmit = new Command(async (context) =>
				{
					// Runs the chosen item's own OnSelected command. Nothing happens if the
					// submitted context is not a SingleOptionItem or the item has no command.
					var opt = context as SingleOptionItem;
					opt?.OnSelected?.Execute(opt);
				})
			};
			picker.Show();
		}
		
		public static void PresentForSingleOption(IEnumerable<SingleOptionItem> source, string title = null)
		{
			string strtitle = "";
			if (!string.IsNullOrEmpty(title))
			{
				strtitle = title;
			}
			
			var picker = new MultiPicker()
			{
				ItemsSource = source,
				Title = strtitle,
				Multiselect = false,
				CommandOnSubmit = new Command(async (context) =>
				{
					var opt = context as SingleOptionItem;
					opt?.OnSelected?.Execute(opt);
				})
			};
			picker.Show();
		}

		public static void PresentForSingleOption(IList<OptionItem> source, ICommand onSubmit, string title = null)
		{
			string strtitle = "";
			if (!string.IsNullOrEmpty(title))
			{
				strtitle = title;
			}
			
			var picker = new MultiPicker()
			{
				ItemsSource = source,
				Title = strtitle,
				Multiselect = false,
				CommandOnSubmit = new Command(async (context) =>
				{
					// A context that is not an OptionItem reaches onSubmit as null.
					var opt = context as OptionItem;
					onSubmit?.Execute(opt);
				})
			};
			picker.Show();
		}

		/// <summary>
		/// The setter notifies only when the value differs, and OnPropertyChanged takes the
		/// caller's member name, so listeners see "HotspotTopHeight". NaN never equals itself, so
		/// assigning NaN raises the notification every time.
		/// </summary>
		public double HotspotTopHeight
		{
			get { return _HotspotTopHeight; }
			set
			{
				if (_HotspotTopHeight != value)
				{
					_HotspotTopHeight = value;
					OnPropertyChanged();
				}
			}
		}

		public double HotspotBottomHeight
		{
			get { return _HotspotBottomHeight; }
			set
			{
				if (_HotspotBottomHeight != value)
				{
					_HotspotBottomHeight = value;
					OnPropertyChanged();
				}
			}
		}

		public double HotspotLeftWidth
		{
			get { return _HotspotLeftWidth; }
			set
			{
				if (_HotspotLeftWidth != value)
				{
					_HotspotLeftWidth = value;
					OnPropertyChanged();
				}
			}
		}

		public double HotspotLeftHeight
		{
			get { return _HotspotLeftHeight; }
			set
			{
				if (_HotspotLeftHeight != value)
				{
					_HotspotLeftHeight = value;
					OnPropertyChanged();
				}
			}
		}

		private sealed partial class ControlTemplateLoader
		{
			internal object[] parentValues;
			internal MultiPicker root;
		}

		/// <summary>
		/// Builds one item view of the list from LoadDataTemplate.
		/// </summary>
		private sealed class ItemTemplateLoader
		{
			internal MultiPicker root;

			/// <summary>
			/// Builds a fresh DataTemplate from the picker and creates one item view from it on
			/// each call.
			/// </summary>
			internal object LoadDataTemplate()
			{
				return root.LoadDataTemplate().CreateContent();
			}
		}
	}
}
