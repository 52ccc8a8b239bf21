/*
 * Works out an adjusted exposure time for film from a chosen minutes and seconds pair, a filter
 * and a film. The constructor loads films and filters from ReciprocityData, builds the minute and
 * second wheel items and calls InitPickers. InitPickers fills the picker lists and wheel sources,
 * wires the wheel commands and restores the last choices from Settings. Each selection setter
 * raises change for ResultMs and ResultDesc, which are computed on read: ResultMs applies the
 * filter formula and then the film's range formulas, and ResultDesc turns the result into text.
 * Selections are saved to Settings as list indexes so the next InitPickers can restore them.
 */
using NorvoNia.Extensions;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Models;
using NorvoNia.Nifty;
using NorvoNia.Specials.Extensions;
using NorvoNia.WheelsForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using org.mariuszgromada.math.mxparser;
using System.Runtime.CompilerServices;

namespace NorvoNia.ViewModels
{
	public class ViewModelReciprocity : INotifyPropertyChanged
	{
		protected const string moduleTag = "Reciprocity";
		private readonly ObservableCollection<object> wheeMins;
		private readonly ObservableCollection<object> wheelSecs;
		private readonly ObservableCollection<object> wheelCorrection;
		#region collections
		/// <summary>
		/// Full film and filter records. The pickers show only their titles, and the SelectedFilm
		/// and SelectedFilter setters look records up here by title.
		/// </summary>
		List<ReciprocityFilm> Films { get; set; }
		List<ReciprocityFilter> Filters { get; set; }
		#endregion
		string _ModuleDesc = ResStrings.X_ReciprocityHint;
		public string ModuleDesc
		{
			get { return _ModuleDesc; }
			set
			{
				if (_ModuleDesc != value)
				{
					_ModuleDesc = value;
					OnPropertyChanged();
				}
			}
		}
		private List<string> _FilmsList;
		public List<string> FilmsList
		{
			get { return _FilmsList; }
			set
			{
				if (_FilmsList != value)
				{
					_FilmsList = value;
					OnPropertyChanged();
				}
			}
		}
		private ReciprocityFilm _SelectedFilmInfo;
		/// <summary>
		/// The setter copies the film's notes into FilmNotes, or clears them for null. It then asks
		/// bindings to re-read both results, since the film's formulas feed ResultMs.
		/// </summary>
		public ReciprocityFilm SelectedFilmInfo
		{
			get { return _SelectedFilmInfo; }
			set
			{
				if (_SelectedFilmInfo != value)
				{
					_SelectedFilmInfo = value;
					OnPropertyChanged();
					if (value != null)
					{
						FilmNotes = value.Notes;
					}
					else
					{
						FilmNotes = null;
					}
					OnPropertyChanged("ResultDesc");
					OnPropertyChanged("ResultMs");
				}
			}
		}

		private string _SelectedFilm;
		public string SelectedFilm
		{
			get { return _SelectedFilm; }
			set
			{
				if (_SelectedFilm != value)
				{
					_SelectedFilm = value;
					OnPropertyChanged();
					// FirstOrDefault gives null for a title not in Films, such as the error text
					// SelectFilm may set, and that clears the film info and its notes.
					var film = Films.FirstOrDefault(x => x.Title == value);
					SelectedFilmInfo = film;
					// Saves the position in the title-sorted FilmsList, the same order InitPickers
					// rebuilds, so the stored index maps back to this film next time. An unknown
					// title stores -1, which SelectFilm later turns into the first film.
					Settings.Current.AddOrUpdateValue("ReciprocityFilm", FilmsList.IndexOf(value));
				}
			}
		}
		/// <summary>
		/// Returns a copy with the selected film moved to the front; for example, [A, B, C] with C
		/// selected gives [C, A, B]. If the selection isn't in the list, IndexOf yields -1 and
		/// RemoveAt throws, so the plain FilmsList is returned instead.
		/// </summary>
		public List<string> FilmsListOrdered
		{
			get
			{
				try
				{
					var source = FilmsList.ToList();
					var index = source.IndexOf(SelectedFilm);
					source.RemoveAt(index);
					source.Insert(0, SelectedFilm);
					return source;
				}
				catch (Exception)
				{
				}
				return FilmsList;
			}
		}

		private List<string> _FiltersList;
		public List<string> FiltersList
		{
			get { return _FiltersList; }
			set
			{
				if (_FiltersList != value)
				{
					_FiltersList = value;
					OnPropertyChanged();
				}
			}
		}
		private ReciprocityFilter _SelectedFilterInfo;
		public ReciprocityFilter SelectedFilterInfo
		{
			get { return _SelectedFilterInfo; }
			set
			{
				if (_SelectedFilterInfo != value)
				{
					_SelectedFilterInfo = value;
					OnPropertyChanged();
					OnPropertyChanged("ResultDesc");
					OnPropertyChanged("ResultMs");
				}
			}
		}

		private string _SelectedFilter;
		public string SelectedFilter
		{
			get { return _SelectedFilter; }
			set
			{
				if (_SelectedFilter != value)
				{
					_SelectedFilter = value;
					OnPropertyChanged();
					var filter = Filters.FirstOrDefault(x => x.Title == value);
					SelectedFilterInfo = filter;
					// Saves the position in FiltersList, which keeps the order of Filters rather
					// than sorting by title.
					Settings.Current.AddOrUpdateValue("ReciprocityFilter", FiltersList.IndexOf(value));
				}
			}
		}
		/// <summary>
		/// Same move-to-front copy as FilmsListOrdered, for filters, with the same fallback to the
		/// plain list.
		/// </summary>
		public List<string> FiltersListOrdered
		{
			get
			{
				try
				{
					var source = FiltersList.ToList();
					var index = source.IndexOf(SelectedFilter);
					source.RemoveAt(index);
					source.Insert(0, SelectedFilter);
					return source;
				}
				catch (Exception)
				{
				}
				return FiltersList;
			}
		}

		DigitalItem _SelectedMinutesInfo;
		public DigitalItem SelectedMinutesInfo
		{
			get { return _SelectedMinutesInfo; }
			set
			{
				if (_SelectedMinutesInfo != value)
				{
					_SelectedMinutesInfo = value;
					OnPropertyChanged();
				}
				// These notifications sit outside the change test, so reselecting the same item
				// still makes bindings re-read ResultMs and ResultDesc.
				OnPropertyChanged("ResultDesc");
				OnPropertyChanged("ResultMs");
			}
		}

		DigitalItem _SelectedSecondsInfo;
		public DigitalItem SelectedSecondsInfo
		{
			get { return _SelectedSecondsInfo; }
			set
			{
				if (_SelectedSecondsInfo != value)
				{
					_SelectedSecondsInfo = value;
					OnPropertyChanged();
				}
				OnPropertyChanged("ResultDesc");
				OnPropertyChanged("ResultMs");
			}
		}

		/// <summary>
		/// Each wheel source is a list of columns, and InitPickers gives each one a single column
		/// of titles.
		/// </summary>
		public List<IList<object>> ExposureMinutesSource { get; set; }
		public Command ExposureMinutesSelectedCommand { get; set; }
		public List<IList<object>> ExposureSecondsSource { get; set; }
		public Command ExposureSecondsSelectedCommand { get; set; }

		public List<IList<object>> ExposureAdjustmentSource { get; set; }
		public Command ExposureAdjustmentSelectedCommand { get; set; }


		private string _FilmNotes;
		public string FilmNotes
		{
			get { return _FilmNotes; }
			set
			{
				if (_FilmNotes != value)
				{
					_FilmNotes = value;
					OnPropertyChanged();
				}
			}
		}


		/// <summary>
		/// Needs Films, Filters, Minutes and Seconds already set, as the constructor does before
		/// calling it.
		/// </summary>
		public void InitPickers()
		{
			FilmsList = new List<string>();
			foreach (ReciprocityFilm film in Films.OrderBy(x => x.Title))
			{
				FilmsList.Add(film.Title);
			}
			FiltersList = new List<string>();
			foreach (ReciprocityFilter filter in Filters)
			{
				FiltersList.Add(filter.Title);
			}

			ExposureAdjustmentSource = new List<IList<object>> {
				GetFilters()
			};

			ExposureSecondsSource = new List<IList<object>> {
 				GetSeconds()
			};

			ExposureMinutesSource = new List<IList<object>> {
				GetMinutes()
			};
			// The command parameter carries a column index, a row index and a list. For minutes
			// the row index is also the minute count, since Minutes holds 0 to 59 in order.
			ExposureMinutesSelectedCommand = new Command<Tuple<int, int, IList<int>>>((tuple) =>
			{
				var index1 = tuple.Item1;
				var index2 = tuple.Item2;
				var headerValue = ExposureMinutesSource[index1][index2];
				UpdateMinutes(index2);
				return;
			});

			ExposureSecondsSelectedCommand = new Command<Tuple<int, int, IList<int>>>((tuple) =>
			{
				var index1 = tuple.Item1;
				var index2 = tuple.Item2;
				var headerValue = ExposureSecondsSource[index1][index2];
				// Here the row index is a position in Seconds, which starts with the SecondsBelow1
				// entries, so it is not the number of seconds.
				UpdateSeconds(index2);
				return;
			});
			ExposureAdjustmentSelectedCommand= new Command<Tuple<int, int, IList<int>>>((tuple) =>
			{
				var index1 = tuple.Item1;
				var index2 = tuple.Item2;
				var headerValue = ExposureAdjustmentSource[index1][index2];
				return;
			});

			// Restores saved indexes, defaulting to 0. Minutes and seconds are restored first,
			// then the filter before the film, and the update methods write back whichever index
			// they end on.
			var secs = Settings.Current.GetValueOrDefault("ReciprocitySecs", 0);
			var mins = Settings.Current.GetValueOrDefault("ReciprocityMins", 0);
			var filterIndex = Settings.Current.GetValueOrDefault("ReciprocityFilter", 0);
			var filmIndex = Settings.Current.GetValueOrDefault("ReciprocityFilm", 0);
			UpdateMinutes(mins);
			UpdateSeconds(secs);
			SelectFilter(filterIndex);
			SelectFilm(filmIndex);
			// Raised once more so bindings read the results after all four selections are in
			// place.
			OnPropertyChanged("ResultDesc");
			OnPropertyChanged("ResultMs");
		}
		/// <summary>
		/// An index at or past the end falls back to 0; for example, a saved 75 with 60 minutes
		/// becomes 0. SelectedMinutesIndex is set only while it is still null, so it keeps the
		/// first index given and later wheel turns don't move it.
		/// </summary>
		protected void UpdateMinutes(int index)
		{
			if (index >= Minutes.Count)
			{
				index = 0;
			}
			if(SelectedMinutesIndex== null)
			{
				SelectedMinutesIndex = new IntegerList { index };
			}
			SelectedMinutesInfo = Minutes.ElementAt(index);
			Settings.Current.AddOrUpdateValue("ReciprocityMins", index);
		}
		/// <summary>
		/// Same clamping and one-time index as UpdateMinutes, applied to the Seconds list.
		/// </summary>
		protected void UpdateSeconds(int index)
		{
			if (index >= Seconds.Count)
			{
				index = 0;
			}
			if (SelectedSecondsIndex == null)
			{
				SelectedSecondsIndex = new IntegerList { index };
			}
			SelectedSecondsInfo = Seconds.ElementAt(index);
			Settings.Current.AddOrUpdateValue("ReciprocitySecs", index);
		}
		/// <summary>
		/// A bad index makes the indexer throw, and the catch then picks the first filter. When the
		/// list is empty it uses the error text instead, which leaves SelectedFilterInfo null.
		/// Nothing happens while FiltersList is null.
		/// </summary>
		protected void SelectFilter(int index)
		{
			if (FiltersList != null)
			{
				try
				{
					SelectedFilter = FiltersList[index];
				}
				catch (Exception)
				{
					if (FiltersList.Any())
					{
						SelectedFilter = FiltersList[0];
					}
					else
					{
						SelectedFilter = ResStrings.Error;
					}
				}
			}
		}

		/// <summary>
		/// Same fallback as SelectFilter, for films.
		/// </summary>
		protected void SelectFilm(int index)
		{
			if (FilmsList != null)
			{
				try
				{
					SelectedFilm = FilmsList[index];
				}
				catch (Exception)
				{
					if (FilmsList.Any())
					{
						SelectedFilm = FilmsList[0];
					}
					else
					{
						SelectedFilm = ResStrings.Error;
					}
				}
			}
		}

		/// <summary>
		/// Wheel items are titles only; the matching DigitalItem is found again by row index in
		/// UpdateMinutes and UpdateSeconds.
		/// </summary>
		object[] GetMinutes()
		{
			var objects = Minutes.Select(x => x.Title).ToArray();
			return objects;
		}

		object[] GetSeconds()
		{
			var objects = Seconds.Select(x => x.Title).ToArray();
			return objects;
		}
		/// <summary>
		/// Filters show their TitleShort on the wheel, not the Title used in FiltersList.
		/// </summary>
		object[] GetFilters()
		{
			var objects = Filters.Select(x => x.TitleShort).ToArray();
			return objects;
		}

		/// <summary>
		/// Evaluated on every read, so each binding refresh recomputes it and rewrites FilmNotes.
		/// Example: 1 min and 30 s give 90 s, so mXparser evaluates 90000 followed by the filter's
		/// Formula text. Any exception, such as a null selection, yields -1, which ResultDesc and
		/// StartTimer treat as no result.
		/// </summary>
		public double ResultMs
		{
			get
			{
				try
				{
					var minutes = (double)SelectedMinutesInfo.Value;
					var seconds = (double)SelectedSecondsInfo.Value;
					var secondsSrc = (minutes * 60 + seconds);
					var ms = ((double)secondsSrc) * 1000;
					string formula = (ms.ToString(CultureInfo.InvariantCulture) + SelectedFilterInfo.Formula);
					// Any comma in the built text becomes a point before mXparser reads it.
					formula = formula.Replace(",", ".");
					double res = new Expression(formula).calculate();
					double res2 = res;
					// res2 keeps the filter-adjusted milliseconds as the result when no film
					// formula applies. res is the same time in seconds, which is matched against
					// the film's ranges.
					res = res / 1000;
					var notes = SelectedFilmInfo.Notes;
					// Every formula whose EffectMinSecs to EffectMaxSecs range holds res is used,
					// bounds included. Each works from the same filter-adjusted res; when several
					// match, the last one that computes sets res2, while all their notes
					// accumulate.
					foreach (var item in SelectedFilmInfo.Formulas)
					{
						if (res <= item.EffectMaxSecs && res >= item.EffectMinSecs)
						{
							// A leading underscore marks a note-only entry: it adds text and
							// leaves the time unchanged.
							if (item.Formula.Left(1) == "_")
							{
								if (item.Formula == "_unknown")
								{
									notes = notes.InsertAtNewLine(ResStrings.X_UnknownFormula);
								}
								else if (item.Formula == "_notrecommended")
								{
									notes = notes.InsertAtNewLine(ResStrings.X_DevelopmentUnrecommended);
								}
								else
								{
									notes = notes.InsertAtNewLine(item.Notes);
								}
							}
							else
							{
								if (!string.IsNullOrEmpty(item.Formula))
								{
									// The text evaluated is res followed by the formula, with each
									// Tm replaced by res. Both numbers are printed with the
									// current culture, which is why commas are replaced next.
									var sFormula = item.Formula.Replace("Tm", res.ToString());
									double res1 = new Expression((string.Format("{0}{1}", res, sFormula)).Replace(",", ".")).calculate();
									// A NaN from any matched formula makes the whole reading -1.
									if (double.IsNaN(res1))
									{
										return -1;
									}
									else
									{
										res2 = res1 * 1000;
									}
								}
								notes = notes.InsertAtNewLine(item.Notes);
							}
						}
					}
					// Reading the result replaces FilmNotes with the film's notes plus those of
					// every matched range.
					FilmNotes = notes;
					return res2;
				}
				catch
				{
					return -1;
				}
			}
		}


		public string ResultDesc
		{
			get
			{
				// ResultMs is read three times in this getter, and each read is a full
				// recomputation.
				if (ResultMs < 0)
				{
					return ResStrings.Error;
				}
				try
				{
					var second = ResultMs / 1000;

					// The Seconds item nearest the result in seconds supplies the title passed to
					// ToShortPhoto, and the first one wins a tie. For example, 2.4 s is 0.4 from
					// the item valued 2 and 0.6 from 3, so among whole seconds 2 is chosen.
					double minDistance = Seconds.Min(n => Math.Abs(second - n.Value));

					var item = Seconds.First(n => Math.Abs(second - n.Value) == minDistance);

					return TimeSpan.FromMilliseconds(ResultMs).ToShortPhoto(item.Title) ?? "";
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
				// Reached only after an exception, such as TimeSpan.FromMilliseconds overflowing
				// on a very large result.
				return ResStrings.Overflow;
			}
		}

		DigitalItem _selectedSeconds;
		public DigitalItem SelectedSeconds
		{
			get
			{
				return _selectedSeconds;
			}
			set
			{
				if (_selectedSeconds != value)
				{
					_selectedSeconds = value;
					OnPropertyChanged();
				}
			}
		}
		/// <summary>
		/// Seconds begins with the SecondsBelow1 items, then whole seconds 1 to 59. Minutes holds 0
		/// to 59, so a minutes index equals its value.
		/// </summary>
		public List<DigitalItem> Seconds { get; set; }
		public List<DigitalItem> Minutes { get; set; }
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Written by UpdateMinutes only while it is still null.
		/// </summary>
		private IntegerList _SelectedMinutesIndex;
		public IntegerList SelectedMinutesIndex
		{
			get { return _SelectedMinutesIndex; }
			set
			{
				if (_SelectedMinutesIndex != value)
				{
					_SelectedMinutesIndex = value;
					OnPropertyChanged();
				}
			}
		}
		private IntegerList _SelectedSecondsIndex;
		public IntegerList SelectedSecondsIndex
		{
			get { return _SelectedSecondsIndex; }
			set
			{
				if (_SelectedSecondsIndex != value)
				{
					_SelectedSecondsIndex = value;
					OnPropertyChanged();
				}
			}
		}
		public ViewModelReciprocity()
		{
			Films = ReciprocityData.Films();
			Filters = ReciprocityData.Filters();
			Minutes = new List<DigitalItem>();
			Minutes.AddRange(Enumerable.Range(0, 60).Select(x => new DigitalItem { Title = x.ToString(), Value = x }).ToList());

			// ToList makes a separate list, so the AddRange below doesn't change
			// ReciprocityData.SecondsBelow1 itself.
			Seconds = ReciprocityData.SecondsBelow1.ToList();
			Seconds.AddRange(Enumerable.Range(1, 59).Select(x => new DigitalItem { Title = x.ToString(), Value = x }).ToList());

			// Runs last because InitPickers reads all four collections.
			InitPickers();
		}

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Only queues the work on the main thread, so the returned task completes before the timer
		/// page opens. Results of zero or below, including the -1 error, open nothing. Otherwise
		/// PageTimer gets whole seconds; for example, 90500 ms gives 90.
		/// </summary>
		public async Task StartTimer()
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				if (Settings.Current.FirstTimeTimer)
				{
					Settings.Current.FirstTimeTimer = false;
				}

				var exposureTimeMilliseconds = this.ResultMs;

				if (exposureTimeMilliseconds <= 0)
				{
					return;
				}

				var dlgTime = new PageTimer("Hello params.", (int)(exposureTimeMilliseconds / 1000), ResStrings.ButtonOk);
				await dlgTime.ShowAsync();
			});
		}
	}
}
