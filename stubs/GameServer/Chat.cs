// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// chat. A CGChatMessage line that begins with "@@" is a GM command, carried out by the area that
// knows it (GameWorldServer.Gm).
using selnero.message;

namespace GameServer
{
    public class Chat : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            CGChatMessage chat = request as CGChatMessage;
            if (chat == null || chat.Msg == null)
                return false;
            string line = chat.Msg.ChatContent ?? string.Empty;
            if (line.StartsWith("@@") && Server.Gm(session, line))
                return true;
            return true;
        }
    }
}
