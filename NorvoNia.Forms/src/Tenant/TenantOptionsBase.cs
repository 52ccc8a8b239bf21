/*
 * Holds one static splash-image flag, false until assigned, which is separate from TenantOptions'
 * own field of the same name.
 */
namespace NorvoNia.Tenant
{
    public class TenantOptionsBase
    {
        public static bool UseNativeSplashImage;
    }
}
