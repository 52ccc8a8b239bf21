/*
 * Page whose content is built from a given Type through ReplaceContent. It keeps that Type in
 * ContentType and tracks whether its tab is active.
 */
using System;
using ResX;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Pages
{
	public class WrapContent : PageCustomized
	{
		public WrapContent( Type contentType, bool isFullScreen=false):base()
		{
			IsFullScreen = isFullScreen;
			this.ContentType = contentType;

			Title = "Art of Foto";

			ReplaceContent(contentType);
		}

		public bool TabActive { get; set; }

        public override void OnTabActivated()
        {
            // The flag is set before calling base, so base handling already sees the tab as
            // active.
            TabActive = true;
			base.OnTabActivated();
		}

		public override void OnTabDisactivated()
		{
			TabActive = false;
			base.OnTabDisactivated();
		}

		public Type ContentType { get; protected set; }

		/// <summary>
		/// Unlike the other constructor, this one leaves IsFullScreen at its default and passes
		/// args on to ReplaceContent.
		/// </summary>
		public WrapContent(Type contentType, string title,params object[] args)
		{
			this.ContentType = contentType;
			Title = title;
			ReplaceContent(contentType,args);
		}
	}
}
