// Stand-in for XamarinX.DialogService (library XamarinX, not served here). A toast is a short message the
// device shows for a moment; with no device screen here, it is written to the console.
using System;
using System.Threading.Tasks;

namespace XamarinX
{
    public static class DialogService
    {
        public static Task Toast(string message)
        {
            Console.WriteLine("Toast: " + message);
            return Task.CompletedTask;
        }
    }
}
