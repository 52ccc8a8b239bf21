/*
 * Holds named text colours as public static fields, set by field initialisers when the class is
 * first used and reassignable afterwards.
 */
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class TextColors
    {
         /// <summary>
         /// Eight-digit hex strings put the alpha byte before red, green and blue.
         /// </summary>
         public static Color StandartOnCards = Color.FromHex("#f5ffffff");
         public static Color DisabledOnCards = Color.FromHex("#f5ffffff");
         
         public static Color Invisible = Color.FromHex("#00ffffff");
        
         public static Color Link = Color.FromHex("#d46cff"); 
         public static Color Numbers = Color.FromHex("#8b7ff8"); 
         public static Color NumberError = Color.FromHex("#fb6363");
         public static Color Disabled = Color.FromHex("#686868"); 
         
         public static Color Standart = Color.Black;
         public static Color Contact = Color.Gray;
         public static Color StandartOnDark = Color.White;
      
         public static Color Result = Color.White;
         public static Color Option = Color.Black;
         public static Color Selected = Color.DimGray;
         public static Color Title = Color.Red;
         public static Color TitleOverImage = Color.White;

         public static Color Star = Color.FromHex("#EDED16");
         /// <summary>
         /// Initialisers run top to bottom, so Standart must stay declared above this line. Color
         /// is a struct, so Entry keeps a copy, and later changes to Standart do not reach it.
         /// </summary>
         public static Color Entry = Standart;
         public static Color Placeholder = Color.Gray;
         /// <summary>
         /// Copies Placeholder's value at initialisation, which is why Placeholder must stay
         /// declared above.
         /// </summary>
         public static Color EntryDesc = Placeholder;
         public static Color PlaceholderActive = Color.DarkGray;

         public static Color BtnArrow = Color.Gray;
         public static Color NavbarTitle = Color.Black;

         public static Color ButtonText = Standart;

         public static Color GreyDark = Color.FromHex("#333333");
    }
}
