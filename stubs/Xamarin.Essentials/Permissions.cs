// Stand-ins for Xamarin.Essentials Permissions and Geolocation on this machine: a permission is answered as the
// host says (a phone asks its user in the system's dialog), a location request finds no fix (no location provider).
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Granted = 3
    }

    public static class Permissions
    {
        /// <summary>The user's answer to a request, given by the host; granted when the host gives none.</summary>
        public static Func<BasePermission, PermissionStatus> Answer { get; set; }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> RequestAsync();
        }

        public class BasePlatformPermission : BasePermission
        {
            public override Task<PermissionStatus> RequestAsync()
            {
                return Task.FromResult(Answer?.Invoke(this) ?? PermissionStatus.Granted);
            }
        }

        public class Camera : BasePlatformPermission
        {
        }

        public class StorageWrite : BasePlatformPermission
        {
        }

        public class LocationWhenInUse : BasePlatformPermission
        {
        }
    }

    public enum GeolocationAccuracy
    {
        Medium = 3
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
            DesiredAccuracy = accuracy;
            Timeout = timeout;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            return Task.FromResult<Location>(null);
        }
    }
}
