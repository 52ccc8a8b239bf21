/*
 * Holds the app's compile-time settings: version numbers, server base addresses, tenant-scoped
 * folder and content masks with a {0} placeholder, string keys for content sections, and relative
 * thumbnail paths. It also has three helpers that build section paths. The helpers only
 * concatenate and format these constants; none of them validates input or touches the network.
 * Both section-path helpers start from ServerContentBaseMask formatted with a tenant key, so they
 * stay consistent if that mask changes.
 */
namespace NorvoNia.Common.Constants {
    public static class Constants {
        #region Version

        public const double Version = 5.0;

        #endregion

        #region File constants

        public const string ExportBaseFolder = "Files";

        #endregion

        #region other

        public const double SERVER_VERSION = 5.0;
        public const string ANDROID_VERSION = "4.7";
        public const string IOS_VERSION = "4.70";

        #endregion

        #region server constants

        public const int ServerGMT = 3;
        public const string ServerBaseLocal = "http://10.0.2.2:44305";
        public const string ServerBaseRemote = "https://server.example";

        /// <summary>
        /// Same value as ServerApi, but the two are separate constants, so changing one leaves the
        /// other untouched.
        /// </summary>
        public const string ServerSignalRBase = "https://server.example/photocalcapi/v1";
        public const string ServerAuth = "https://server.example/photocalcauth/v1";
        public const string ServerApp = "https://server.example/photocalc";
        public const string ServerApi = "https://server.example/photocalcapi/v1";

        /// <summary>
        /// Takes two placeholders, {0} then {1}, filled by string.Format.
        /// </summary>
        public const string ServerRedirectLinkMask = "https://server.example/link/{0}/{1}";

        /// <summary>
        /// Each folder mask has one placeholder and begins with /Files, the same name as
        /// ExportBaseFolder.
        /// </summary>
        public const string UploadsFolderMask = "/Files/{0}/Uploads";
        public const string ExportFolderMask = "/Files/{0}/Out";
        public const string ThumbnailsFolderMask = "/Files/{0}/Thumbs";

        /// <summary>
        /// Equals ServerApi followed by ExportFolderMask, and the thumbnails mask below equals
        /// ServerApi followed by ThumbnailsFolderMask, so a change to ServerApi has to be repeated
        /// in both.
        /// </summary>
        public const string ServerContentBaseMask = "https://server.example/photocalcapi/v1/Files/{0}/Out";
        public const string ServerThumbnailsBaseMask = "https://server.example/photocalcapi/v1/Files/{0}/Thumbs";

        #endregion

        #region keys for dictionary

        /// <summary>
        /// Several keys share their text with the first segment of the thumbnail paths below:
        /// KeyProducts with /prods, KeyCenters with /salons, KeyNews with /news and KeyProdCats
        /// with /prodcats.
        /// </summary>
        public const string Protected = "protected";
        public const string KeyAppStrings = "appstrings";
        public const string KeyPush = "push";
        public const string KeyCompany = "company";
        public const string KeyProducts = "prods";
        public const string KeyNews = "news";
        public const string KeyGallery = "gallery";
        public const string KeyQuizz = "quizz";
        public const string KeyMUsers = "players";
        public const string KeyBlog = "blog";
        public const string KeyUI = "_ui";
        public const string KeyProdCats = "prodcats";
        public const string KeyProdElems = "prodelems";
        public const string KeyCenters = "salons";
        public const string KeySalon = "salon";
        public const string KeyRegions = "regions";
        public const string KeyAppoObject = "appoobject";
        public const string KeyAppo = "appo";
        public const string KeySportOrganizations = "sportorgs";
        public const string KeyTeams = "sportteams";
        public const string KeyArenas = "sportarenas";
        public const string KeySportRegions = "sportregions";
        public const string KeyArenaFeatures = "sportarenaprops";
        public const string KeySportEventElements = "sporteventprops";
        public const string KeySportEvents = "sportevents";
        public const string KeyServiceCats = "servicescats";
        public const string KeyServices = "services";

        #endregion

        #region file system paths

        public const string ThumbsSubPath = "/Export";

        #endregion

        public const string API_EndPath = "/tmp.json";

        #region file system paths and names

        /// <summary>
        /// Each thumbnail path takes the item's value as {0}; the product and ProdCatMini paths put
        /// -mini before the size suffix, while the others use a bare -large, -mini or -micro.
        /// </summary>
        public const string ThumbnailLargeAddUrlProduct = "/prods/{0}-mini-large.jpg";
        public const string ThumbnailMiniAddUrlProduct = "/prods/{0}-mini-mini.jpg";
        public const string ThumbnailMicroAddUrlProduct = "/prods/{0}-mini-micro.jpg";

        public const string ThumbnailLargeAddUrlSalon = "/salons/{0}-large.jpg";
        public const string ThumbnailMiniAddUrlSalon = "/salons/{0}-mini.jpg";
        public const string ThumbnailMicroAddUrlSalon = "/salons/{0}-micro.jpg";

        public const string ThumbnailLargeAddUrlNews = "/news/{0}-large.jpg";
        public const string ThumbnailMiniAddUrlNews = "/news/{0}-mini.jpg";
        public const string ThumbnailMicroAddUrlNews = "/news/{0}-micro.jpg";

        public const string ThumbnailLargeAddUrlProdCat = "/prodcats/{0}-large.jpg";
        public const string ThumbnailMiniAddUrlProdCat = "/prodcats/{0}-mini.jpg";
        public const string ThumbnailMicroAddUrlProdCat = "/prodcats/{0}-micro.jpg";

        public const string ThumbnailLargeAddUrlProdCatMini = "/prodcats/{0}-mini-large.jpg";
        public const string ThumbnailMiniAddUrlProdCatMini = "/prodcats/{0}-mini-mini.jpg";
        public const string ThumbnailMicroAddUrlProdCatMini = "/prodcats/{0}-mini-micro.jpg";

        #endregion

        #region helper methods

        /// <summary>
        /// Prefixes a slash, so SubPath("news") gives "/news"; a null key gives "/" because C#
        /// concatenation treats null as empty.
        /// </summary>
        public static string SubPath(string key) {
            return "/" + key;
        }

        public static string CombineSectionPath(string tenantKey, string tag, string lang) {
            // Removes every slash, not only a leading one: "/news" becomes "news" and "a/b"
            // becomes "ab". A null tag throws NullReferenceException here.
            var tag2 = tag.Replace("/", "");
            // Example: tenant "t1", tag "/news" and lang "en" give the content base formatted with
            // t1, followed by "/news/en/tmp.json". A null lang leaves an empty segment,
            // "/news//tmp.json".
            return string.Format(ServerContentBaseMask, tenantKey) + "/" + tag2 + "/" + lang + API_EndPath;
        }

        public static string CombineSectionPathWithoutEnd(string tenantKey, string tag) {
            var tag2 = tag.Replace("/", "");
            // Same base and tag handling, but it stops at a trailing slash instead of adding the
            // language and API_EndPath.
            return string.Format(ServerContentBaseMask, tenantKey) + "/" + tag2 + "/";
        }

        #endregion
    }
}
