/*
 * Provides one lazily created shared instance through Current; the class itself holds no state.
 */
namespace NorvoNia
{
    public class SizeLayout
    {
        static SizeLayout dataservice;

        public static SizeLayout Current 
        {
            get 
            {
                return dataservice ?? (dataservice = new SizeLayout());
            }
        }



        public SizeLayout()
        {
        }




    }
}
