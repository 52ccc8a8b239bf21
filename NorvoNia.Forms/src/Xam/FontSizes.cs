/*
 * Holds named font sizes as plain public static fields, so any code can read or reassign them;
 * none is readonly or computed.
 */
namespace NorvoNia.Xam
{
    public static class FontSizes
    {
        public static double Giant = 75;
        public static double Largest = 40;
        public static double Large = 25;
        public static double Medium = 20;
        public static double Small = 15;
        public static double Smallest = 11;
        public static double NavbarIcon = 19;
        public static double Entry = 20;
        public static double EntrySmallPlaceholder = 11;
        public static double NavBarTitleSize = 18;
    }
}
