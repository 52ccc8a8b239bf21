/*
 * Keeps one lazily created native helper for the Android side. The first read of Current runs the
 * private constructor, which captures the application context, loads icon and default text
 * typefaces into the font fields it inherits, and subscribes to the "TabsVisible" message. The
 * instance also turns image sources into BitmapDrawable objects, either fetching web URLs through
 * the FFImageLoading download cache or reading embedded resource bytes. MainWindow and MainView
 * are plain settable holders, and the native task handlers act on them when they change window
 * flags, play sounds or set system UI visibility.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using NorvoNia.Forms;
using NorvoNia.Xam.Android;
using NorvoNia.Xam.Helpers;
using FFImageLoading;
using Xamarin.Essentials;
using Xamarin.Forms;
using FontStyle = Android.Graphics.TypefaceStyle;

namespace NorvoNia.Droid.Native
{
	public class DroidCore : DroidCoreBase
	{
		private static DroidCore instance;


		/// <summary>
		/// Creates the instance on the first read and returns the same one afterwards, so the
		/// constructor and font loading run once per process.
		/// </summary>
		public static DroidCore Current
		{
			get
			{
				if (instance == null)
				{
					instance = new DroidCore();
				}

				return instance;
			}
		}

		public Android.Views.View MainView { get; set; }


		private static void LoadFonts()
		{
			FontAwesomeSolid = Typeface.CreateFromAsset(global::Android.App.Application.Context.ApplicationContext.Assets, "fa-solid-900.ttf");
			FontAwesomeBrands = Typeface.CreateFromAsset(global::Android.App.Application.Context.ApplicationContext.Assets, "fa-brands-400.ttf");
			FontAwesome = Typeface.CreateFromAsset(global::Android.App.Application.Context.ApplicationContext.Assets, "fa-regular-400.ttf");
			FontAwesomeLight = Typeface.CreateFromAsset(global::Android.App.Application.Context.ApplicationContext.Assets, "fa-light-300.ttf");
			FontMaterial = Typeface.CreateFromAsset(global::Android.App.Application.Context.ApplicationContext.Assets, "materialicons.ttf");

			// The main and interface fonts get two separate objects built from the same default
			// preset, so replacing and disposing one in the font tasks leaves the other object
			// untouched.
			var defm = new FontAndroid
			{
				Info = Xam.Fonts.DefaultAndroid,

				Normal = Typeface.Create(Xam.Fonts.DefaultAndroid.Filename, FontStyle.Normal),
				Bold = Typeface.Create(Xam.Fonts.DefaultAndroid.FilenameBold, FontStyle.Bold),
			};

			var defu = new FontAndroid
			{
				Info = Xam.Fonts.DefaultAndroid,

				Normal = Typeface.Create(Xam.Fonts.DefaultAndroid.Filename, FontStyle.Normal),
				Bold = Typeface.Create(Xam.Fonts.DefaultAndroid.FilenameBold, FontStyle.Bold),
			};

			MainFont = defm;
			InterfaceFont = defu;
		}

		private DroidCore()
		{
			AppContext = global::Android.App.Application.Context;

			LoadFonts();

			MessagingCenter.Subscribe<Xam.Messager, string>(this, "TabsVisible", async (sender, arg) =>
			{

			});
		}

		private async Task<BitmapDrawable> LoadImageFromWebAsync(string url)
		{
			await ImageService.Instance.LoadUrl(url).Preload().RunAsync();

			byte[] bytes;

			// The preload above has already filled the cache, so this call normally returns the
			// stored entry; the using block disposes its ImageStream once the bytes are copied.
			var cacheImage = await ImageService.Instance.Config.DownloadCache.DownloadAndCacheIfNeededAsync(url, ImageService.Instance.LoadUrl(url), ImageService.Instance.Config, CancellationToken.None);
			var content = cacheImage;
			using (content.ImageStream)
			using (var memoryStream = new MemoryStream())
			{
				await content.ImageStream.CopyToAsync(memoryStream);
				bytes = memoryStream.ToArray();
			}

			// The whole downloaded byte array is decoded, and BitmapFactory returns null for bytes
			// it cannot decode.
			var bm = new BitmapDrawable(BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length));

			return bm;
		}

		public BitmapDrawable LoadImageFromWeb(string url)
		{
			// The async work runs on a pool thread that has no synchronization context, so its
			// continuations do not need the calling thread; that thread stays blocked on Result
			// until the bitmap is ready, and any failure surfaces as an AggregateException.
			var t = Task.Run(async () =>
			{

				var retval = await LoadImageFromWebAsync(url);

				return retval;

			});

			return t.Result;
		}

		public static BitmapDrawable LoadImageFromSharedResources(string path)
		{
			path = path.Replace("resource://", "");

			try
			{
				var bytes = ResourceLoader.GetEmbeddedResourceBytes(path);

				var bm = new BitmapDrawable(BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length));

				return bm;
			}
			catch (Exception e)
			{
				// Any failure to load or decode is logged and returned as null instead of being
				// thrown.
				Console.WriteLine(e);
				return null;
			}
		}

		public static void Init()
		{
			// Reading Current is enough to force construction, so calling this at startup loads
			// the fonts before anything needs them.
			var x = Current;
		}

		public static Android.Views.Window MainWindow { get; set; }
		public static MainActivity MainActivity { get; set; }

		public static NiftyTabbedPage CurrentTabbedPage { get; set; }
	}
}
