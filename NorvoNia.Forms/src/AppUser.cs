/*
 * Keeps the user's favorite items as a list of ContentItem entries and persists them as JSON in
 * Settings.Current.JSONFavs. The shared instance Current loads the list when it is created. The
 * add, remove and switch methods edit Current.Favorites, and only BookmarkSwitch, or
 * BookmarkRemove with save set, writes the list back through SaveFavs. Reset empties both the list
 * and the stored JSON.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorvoNia.Common.Extensions;
using NorvoNia.Common.Dto;
using NorvoNia.Models;
using Newtonsoft.Json;
using System.Linq;
using NorvoNia.Specials;
using System;

namespace NorvoNia
{
    public class AppUser: NiftyBaseModel
    {
        /// <summary>
        /// Its constructor runs LoadFavs, so stored favorites are in memory as soon as Current is
        /// first used.
        /// </summary>
        public static readonly AppUser Current = new AppUser();

	    public void Reset()
	    {
		    Favorites.Clear();
		    Settings.Current.JSONFavs = "";
	    }
		#region bookmarks
		public List<ContentItem> Favorites { get; set; } = new List<ContentItem>();
        public bool FavsChanged { get; set; } = true;

        public AppUser()
        {
            LoadFavs();
        }

        public bool IsItemsInFavorites(ProductDTO item)
        {
            //проверить есть ли в листе
            var find = Favorites.FirstOrDefault(r => r.UID == item.Id);
            if (find != null)
                return true;

            return false;
        }

        public async Task SaveFavs()
        {
            var json = JsonConvert.SerializeObject(Favorites);

            Settings.Current.JSONFavs = json;
        }

        public void LoadFavs()
        {
            var json = Settings.Current.JSONFavs;

            Favorites.Clear();

            // Reset stores an empty string here, and when deserialization yields null the list
            // simply stays empty instead of failing on AddRange.
            var obj = JsonConvert.DeserializeObject<List<ContentItem>>(json);
            if (obj != null)
            {
                Favorites.AddRange(obj);
            }
        }


        /// <summary>
        /// Удаление закладки по ID
        /// </summary>
        /// <param name="id">ключ</param>
        /// <returns>true - если удалось найти</returns>
        public async Task<bool> BookmarkRemove(string id, bool save = false)
        {
            // Works on the shared Current list, not on this instance's own Favorites.
            var find = Current.Favorites.FirstOrDefault(r => r.UID == id);
            if (find == null)
                return false;

            Current.Favorites.Remove(find);

            if(save)
                Current.SaveFavs();

            return true;
        }
        public class ContentItem
        {
            public string UID { get; set; }
            public DateTime AddedTime { get; set; }
            public ContentItem()
            {
                // Stamps the creation time in a fixed zone; an object initializer that sets
                // AddedTime, as in BookmarkSwitch, overwrites this value.
                AddedTime = DateTimeExtensions.GetLocalTimeNow("Russian Standard Time");
            }
        }
        public bool BookmarkRemove(ContentItem item)
        {
            if (item == null)
                return false;

            Current.Favorites.Remove(item);

            return true;
        }
        /// <summary>
        /// Inserts at index 0 so the newest items come first; there is no duplicate check and no
        /// save, so callers must call SaveFavs to persist the change.
        /// </summary>
        public void BookmarkAdd(ContentItem item)
        {
            //добавить в закладки
            Current.Favorites.Insert(0, item);
        }
        /// <summary>
        /// Переключить закладку
        /// </summary>
        /// <param name="id">id статьи</param>
        /// <returns>true - если записали, false - если удалили</returns>
        public async Task<bool> BookmarkSwitch(string id)
        {
            //проверить есть ли в листе
            var find = Current.Favorites.FirstOrDefault(r => r.UID == id);
            // The toggle keeps UIDs unique: an existing entry is removed, otherwise a new one is
            // added, and either way the list is saved at once.
            if (find != null)
            {
                //уже есть - сделали выключить
                BookmarkRemove(find);

                Current.SaveFavs();

                return false;
            }
            else
            {
                //не было - добавили
                BookmarkAdd(new ContentItem { UID = id, AddedTime = DateTime.Now });

                Current.SaveFavs();

                return true;
            }
        }

        #endregion
        #region sync
        //синхронизация избранного для пользователя

        public async Task SyncFavoritesOut()
        {
        }
        public async Task SyncFavoritesIn()
        {
        }
        #endregion
    }
}
