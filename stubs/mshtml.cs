// Stand-in for Internet Explorer's MSHTML interop assembly (Microsoft.mshtml), which exists only on
// Windows. It declares just the members FormMain.SendReport reads; nothing here implements them,
// so without Internet Explorer the page snapshot fails and the report says so in its body.
namespace mshtml
{
    public interface HTMLDocument
    {
        object body { get; }
    }

    public interface IHTMLDocument3
    {
        object documentElement { get; }
    }

    public interface IHTMLElement2
    {
        int scrollWidth { get; }
        int scrollHeight { get; }
    }
}
