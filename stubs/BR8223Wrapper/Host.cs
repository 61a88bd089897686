// Stand-in for the BR8223Wrapper COM host (in-house wrapper around the Fpreader control, not served by any
// registry): hands out the reader control as an object.
namespace BR8223Wrapper
{
    public class Host
    {
        public object Reader { get; } = new FPREADERLib.Fpreader();
    }
}
