/*
 * Builds the company contact section from Core.Current.MyCompany. The constructor turns each
 * non-empty contact field into a tagged list item, fills a second list with address and route
 * items, and sets up a phone button in the host page's nav bar. Taps on either contact list go to
 * NiftyList_OnTapped, which switches on the tapped control's tag to open a dialer, a browser, a
 * mail link or a social app; two of the social cases fall back to the web. The nav bar's right
 * button dials the same number, and the learn-more button opens a web page behind a reentrancy
 * flag.
 */
using System;
using System.Collections.Generic;
using NorvoNia.Common.Dto;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Nifty;
using NorvoNia.Pages;
using NorvoNia.Specials;
using NorvoNia.Xam;
using static NorvoNia.Xam.CoreBase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContentAboutUs : IncludedContent
    {
        public override void OnAppearing()
        {
            base.OnAppearing();
        }

        public string AppVersion { get; set; }
        /// <summary>
        /// Read again on each access, so it follows whatever company Core.Current holds at that
        /// moment.
        /// </summary>
        CompanyInfoDTO Model => Core.Current.MyCompany;

        /// <summary>
        /// Contact items in display order: telephone, website, email, then the three social
        /// entries. Each is added only if its field is non-empty, and the list is bound to two
        /// controls at the end of the constructor.
        /// </summary>
        public List<CMyListItem> ContactList = new List<CMyListItem>();
        /// <summary>
        /// Address and route items for the map card.
        /// </summary>
        public List<CMyListItem> ContactListMap = new List<CMyListItem>();
        public List<CMyListItem> ContactListRes = new List<CMyListItem>();


        public ContentAboutUs(PageEnhancedNav daddy) : base()
        {
            InitializeComponent();

            var info = Core.Current.Info;

            BindingContext = Core.Current;

            string resource_strings = null;

            imgLogo.Source = "resource://NorvoNia.Forms.Images.Brand.logoabout.jpg";

            // The same local is reused for each contact field. Tag decides the action on tap,
            // Parameters carries the value that action uses, and Desc is the text shown.
            resource_strings = Core.Current.MyCompany.ContactUsTel;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                ContactList.Add(new CMyListItem
                    {
                        Tag = "tel", FontIcon = FontIcons.fa_phone_square, Desc = resource_strings,
                        Parameters = resource_strings, Selected = false
                    }
                );
            }


            resource_strings = Core.Current.MyCompany.ContactUsWebsite;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                ContactList.Add(new CMyListItem
                {
                    Tag = "url", FontIcon = FontIcons.fa_globe, Desc = resource_strings,
                    Parameters = resource_strings,
                    Selected = false
                });
            }

            resource_strings = Core.Current.MyCompany.ContactUsEmail;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                ContactList.Add(new CMyListItem
                    {
                        Tag = "mail", FontIcon = FontIcons.fa_envelope, Desc = resource_strings,
                        Parameters = resource_strings, Selected = false
                    }
                );
            }

            resource_strings = Core.Current.MyCompany.ContactUsFacebook;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                // For the social entries the shown text is a localized label, not the raw handle.
                // The handle stays in Parameters and is also read again from the company on tap.
                ContactList.Add(new CMyListItem
                    {
                        Tag = "facebook", FontIcon = FontIcons.fa_facebook, FontOverride = "fabrands",
                        Desc = ResStrings.Facebook, Parameters = resource_strings, Selected = false
                    }
                );
            }


            resource_strings = Core.Current.MyCompany.ContactUsVk;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                ContactList.Add(new CMyListItem
                    {
                        Tag = "vk", FontIcon = FontIcons.fa_vk, FontOverride = "fabrands", Desc = ResStrings.VK,
                        Parameters = resource_strings, Selected = false
                    }
                );
            }

            resource_strings = Core.Current.MyCompany.ContactUsInstagram;
            if (!string.IsNullOrEmpty(resource_strings))
            {
                ContactList.Add(new CMyListItem
                {
                    Tag = "instagram", FontIcon = FontIcons.fa_instagram, FontOverride = "fabrands",
                    Desc = ResStrings.Instagram, Parameters = resource_strings, Selected = false
                }
                );
            }


            // The address item is added even when ContactUsAddress is empty; only the route item
            // depends on the map coordinate.
            ContactListMap.AddRange(new CMyListItem[] // Btw thats the easiest way to add preset items to lists
            {
                new CMyListItem()
                {
                    Tag = "map", FontIcon = FontIcons.fa_map_marked_alt,
                    Parameters = Core.Current.MyCompany.ContactUsAddress, Image = "geo",
                    Desc = Core.Current.MyCompany.ContactUsAddress, Selected = false
                },
            });

            // A MapX of zero or below counts as no location: the route item is left out and the
            // whole map card is hidden.
            if (Core.Current.MyCompany.MapX > 0)
            {
                ContactListMap.AddRange(new CMyListItem[] // Btw thats the easiest way to add preset items to lists
                {
                    new CMyListItem()
                    {
                        Tag = "navi", FontIcon = FontIcons.fa_route,
                        Parameters = Core.Current.MyCompany.ContactUsAddress, Desc = ResStrings.HowToGet,
                        Selected = false
                    },
                });
            }
            else
                cardMap.IsVisible = false;

            // Daddy must be assigned here, before the nav bar calls below that go through it.
            Daddy = daddy;

            // The right button is shown only when there is a phone number to dial; RotationY 180
            // mirrors the phone glyph horizontally.
            if (!string.IsNullOrEmpty(Core.Current.MyCompany.ContactUsTel))
            {
                Daddy.RightIcon1Symbol.SetIcon(FontIcons.fa_phone);
                Daddy.RightIcon1Symbol.RotationY = 180;
                Daddy.ToggleButtonVisibility(NorvoNia.UI.NavBar.ButtonType.Right1, true);
            }
            else
                Daddy.ToggleButtonVisibility(NorvoNia.UI.NavBar.ButtonType.Right1, false);

            // The same ContactList instance is given to both the icon row and the two-column list.
            IconsList.List = ContactList;
            NiftyList.List = ContactList; // this is for two columns

            NiftyListMap.List = ContactListMap;

            // A localized label followed by the version string reported by the native layer.
            AppVersion = ResStrings.PageSettings_PageSettings_Version + " " + Native.GetAppVersion();


        }

        /// <summary>
        /// Dials the same ContactUsTel that made this button visible in the constructor.
        /// </summary>
        public override void OnRightIcon1Clicked()
        {
            CWorld.Dial(Core.Current.MyCompany.ContactUsTel);
            base.OnRightIcon1Clicked();
        }


        /// <summary>
        /// Handles taps from both contact lists, and ignores any sender other than an IconsRow or a
        /// NiftyIconedList. Tag and SelectedParams are read through dynamic, so the same code works
        /// on either control type, and a missing member fails only at run time.
        /// </summary>
        private async void NiftyList_OnTapped(object sender, EventArgs e)
        {
            dynamic control = null;


            if (sender is UI.IconsRow)
                control = (sender as UI.IconsRow);
            else if (sender is NiftyIconedList)
                control = (sender as NiftyIconedList);
            else
                return;


            var tag = control.Tag;
            var parameters = control.SelectedParams;

            // A null tag, or one that matches no case, does nothing.
            switch (tag as string)
            {
                case "url":
                    Native.OpenUrl(parameters);
                    break;

                case "facebook":
                    // Tries the in-app client with the numeric page id first. If that call returns
                    // false, the web profile is opened from the text handle instead.
                    var result = Native.OpenInAppFacebook(Core.Current.MyCompany.ContactUsFacebookNumeric);
                    if (!result)
                        Native.OpenUrl(
                            $"https://www.facebook.com/{Core.Current.MyCompany.ContactUsFacebook}");
                    break;
                case "vk":
                    Native.OpenUrl($"https://www.vk.com/{Core.Current.MyCompany.ContactUsVk}");
                    break;
                case "instagram":

                    // Same fallback as the facebook case, except that the app and the web both get
                    // the same handle.
                    result = Native.OpenInAppInstagram(Core.Current.MyCompany.ContactUsInstagram);
                    if (!result)
                        Native.OpenUrl(
                            $"https://www.instagram.com/{Core.Current.MyCompany.ContactUsInstagram}");
                    break;
                case "mail":
                    // Parameters holds the bare address, so the mailto scheme is added here.
                    Native.OpenUrl($"mailto:{parameters}");
                    break;
                case "tel":
                    CWorld.Dial(parameters);
                    break;
                case "www":
                    // Opens the Webpage page with the item's parameters plus the company name and
                    // phone number.
                    await Core.PushInstance(Navigation, typeof(Webpage),
                        parameters, Core.Current.MyCompany.Name, Core.Current.MyCompany.ContactUsTel);

                    break;
            }
        }

        private async void ShowMapTapped(object sender, EventArgs e)
        {
        }


        void On_PartnersLogin(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Set while the learn-more page is being pushed, so repeated taps during the await start
        /// no second navigation.
        /// </summary>
        bool locklm { get; set; }

        private async void OnBtnLearnMore(object sender, EventArgs e)
        {
            if (locklm)
                return;

            locklm = true;

            await Core.PushInstance(Navigation, typeof(Webpage),
                $"https://vendor.example/link/main/learnmore", Model.Name, "");

            // Cleared only after the push completes.
            locklm = false;
        }
    }
}
