/*
 * WithIdDto extended with a string Code next to the inherited Id.
 */
namespace NorvoNia.Framework.Api
{
    public class WithIdAndCodeDto : WithIdDto
    {
        public string Code { get; set; }
    }
}
