/*
 * Declares an empty class whose constructor does nothing.
 */
namespace WelvaVia.Controllers
{
    public class RenroRioConfigHandler
    {
        public RenroRioConfigHandler()
        {
        }
    }
}
