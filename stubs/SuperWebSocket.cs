// Stand-in for the SuperWebSocket library (not served): FormMain only declares fields of these types.
namespace SuperWebSocket
{
    public class WebSocketServer
    {
    }

    public class WebSocketSession
    {
    }
}
