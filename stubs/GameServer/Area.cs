// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// one area of the game server's answers (Bag, Chat, Gang ...), one file each. The game server asks
// each area in turn; an area keeps its part of a role's state in its own part of the partial class
// Role, and reads the config through the game's own tables (Config.GetX).
using selnero.message;

namespace GameServer
{
    public abstract class Area
    {
        /// <summary>The game server this area answers for; set before the first request.</summary>
        public GameWorldServer Server { get; internal set; }

        /// <summary>
        /// Answers one request through session.Send (the reply its handler reads and the pushes
        /// that follow); false when the request is not this area's.
        /// </summary>
        public virtual bool Answer(Session session, PacketDistributed request)
        {
            return false;
        }

        /// <summary>After the role's client entered its scene (GCEnterSceneRet sent).</summary>
        public virtual void EnterScene(Session session)
        {
        }

        /// <summary>Fills this area's fields of a role's base info.</summary>
        public virtual void FillBaseInfo(Role role, Msg_PlayerBaseInfo info)
        {
        }

        /// <summary>
        /// Carries out the GM command name (the chat line "@@name args") on the session's role;
        /// false when the command is not this area's.
        /// </summary>
        public virtual bool Gm(Session session, string name, string[] args)
        {
            return false;
        }

        /// <summary>Once a second, whether or not any role is in the game.</summary>
        public virtual void Tick()
        {
        }

        /// <summary>Once a second for each session whose role is in the game.</summary>
        public virtual void Tick(Session session)
        {
        }
    }
}
