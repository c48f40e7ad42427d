/*
 * Status values; the state controller starts at pending.
 */
namespace WelvaVia.Model
{
    public enum WirepasServiceState
    {
        unknown,

        pending,
        subscribed,
        publishing,
        published,
    }
}
