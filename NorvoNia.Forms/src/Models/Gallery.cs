/*
 * Models for image galleries. ImageInfo expands one image id into five thumbnail URLs, and Gallery
 * and GalleryImage add selection state and change notification to GalleryDTO data. Their Init must
 * run after the DTO fields are filled: it puts in a placeholder color when ImageColor is empty and
 * builds ImageMain from ImageId, the parsed color and Title. ListGrouping pairs a key with a
 * collection of items for grouped lists. RaiseProperties lets callers refresh bindings for
 * properties whose setters don't notify, such as Images.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Specials.Extensions;
using NorvoNia.Xam;
using Xamarin.Forms;

namespace NorvoNia.Models
{
    public class ImageInfo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
        public string ThumbnailMicro { get; set; }
        public string ThumbnailMini { get; set; }
        public string ThumbnailMedium { get; set; }
        public string ThumbnailNormal { get; set; }
        public string ThumbnailLarge { get; set; }

        public Xamarin.Forms.Color Color { get; set; }

        public ImageInfo()
        {

        }

        /// <summary>
        /// Each URL comes from BaseMobileDto.GetThumbnailUrl with a size name, from "micro" up to
        /// "large"; this overload also stores the color.
        /// </summary>
        public ImageInfo(string imageId, Xamarin.Forms.Color color, string title = null, string desc = null)
        {
            ThumbnailMicro = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "micro");
            ThumbnailMini = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "mini");
            ThumbnailMedium = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "medium");
            ThumbnailNormal = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "normal");
            ThumbnailLarge = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "large");
            Title = title;
            Desc = desc;
            Id = imageId;
            Color = color;
        }

        /// <summary>
        /// Same as the overload above, but Color keeps its default value.
        /// </summary>
        public ImageInfo(string imageId, string title = null, string desc = null)
        {
            ThumbnailMicro = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "micro");
            ThumbnailMini = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "mini");
            ThumbnailMedium = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "medium");
            ThumbnailNormal = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "normal");
            ThumbnailLarge = NorvoNia.Common.Dto.BaseMobileDto.GetThumbnailUrl(imageId, "large");
            Title = title;
            Desc = desc;
            Id = imageId;
        }
    }

    /// <summary>
    /// The key is fixed at construction, and the initial items are added in one AddRange call
    /// marked as an Add change.
    /// </summary>
    public class ListGrouping<TKey, TItem> : NiftyObservableCollection<TItem>
    {
        public TKey Key { get; }

        /// <summary>
        /// Makes the base collection's item list publicly readable for grouped-list consumers.
        /// </summary>
        public IList<TItem> Items => base.Items;

        public ListGrouping(TKey key, IEnumerable<TItem> items)
        {
            Key = key;
            AddRange(items, NotifyCollectionChangedAction.Add);
        }

    }

    public class Gallery : GalleryDTO, INotifyPropertyChanged
    {
        /// <summary>
        /// The hex string in ImageColor, or the placeholder when it is empty, is turned into a
        /// Color by ColorFromHex.
        /// </summary>
        public void Init()
        {
            if (ImageColor.HasNoContent())
                ImageColor = BackColors.PlaceholderRemoteImages;

            ImageMain = new ImageInfo(ImageId, ImageColor.ColorFromHex(), Title);
        }

        public ImageInfo ImageMain { get; set; }

        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged();
                }
            }
        }

        private List<GalleryImage> _Images;
        /// <summary>
        /// The setter skips an identical reference but never raises PropertyChanged, so bindings
        /// update only after RaiseProperties("Images").
        /// </summary>
        public List<GalleryImage> Images
        {
            get
            {
                return _Images;
            }
            set
            {
                if (_Images != value)
                {
                    _Images = value;
                }
            }
        }

        /// <summary>
        /// Each argument's ToString is raised as a property name, so RaiseProperties("Images",
        /// "ImageMain") raises two events; a null array is ignored, but each element must be
        /// non-null.
        /// </summary>
        public void RaiseProperties(params object[] raiseProperties)
        {
            if (raiseProperties != null)
            {
                foreach (var property in raiseProperties)
                {
                    OnPropertyChanged(property.ToString());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from a setter, CallerMemberName supplies that property's name.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class GalleryImage : GalleryDTO, INotifyPropertyChanged
    {
        /// <summary>
        /// Works like Gallery.Init: an empty ImageColor gets the placeholder, then ImageMain is
        /// built from the image id, color and title.
        /// </summary>
        public void Init()
        {
            if (ImageColor.HasNoContent())
                ImageColor = BackColors.PlaceholderRemoteImages;

            ImageMain = new ImageInfo(ImageId, ImageColor.ColorFromHex(), Title);
        }

        public ImageInfo ImageMain { get; set; }

        private bool _Selected;
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Same rules as Gallery.RaiseProperties: names come from ToString, and a null array raises
        /// nothing.
        /// </summary>
        public void RaiseProperties(params object[] raiseProperties)
        {
            if (raiseProperties != null)
            {
                foreach (var property in raiseProperties)
                {
                    OnPropertyChanged(property.ToString());
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
