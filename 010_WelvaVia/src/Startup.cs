/*
 * Declares an empty Startup class with no members.
 */
using WelvaVia;

namespace WelvaVia
{
    public class Startup
    {
    }
}
