// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// the role's guide history. CGSyncGuideStep reports a step of a guide (Guide, GuideStep) the client
// showed; its last step marks the guide done, a bit of its id in GCGuideHistory, which the client
// asks for at each entry (CGAskGuideHistory) and reads before it shows any guide.
using System;
using System.Collections.Generic;
using selnero.message;

namespace GameServer
{
    public partial class Role
    {
        public HashSet<int> DoneGuides = new HashSet<int>();
    }

    public class Guides : Area
    {
        public override bool Answer(Session session, PacketDistributed request)
        {
            Role role = session.Role;
            switch (request)
            {
                case CGAskGuideHistory m:
                    {
                        // A word of 32 guides for each word the config's guides need: the client
                        // shows none until it has the history.
                        int words = 1;
                        foreach (int id in global::Guide.m_dicValues.Keys)
                            words = Math.Max(words, id / 32 + 1);
                        GCGuideHistory history = new GCGuideHistory();
                        for (int i = 0; i < words; i++)
                        {
                            int word = 0;
                            foreach (int id in role.DoneGuides)
                                if (id / 32 == i)
                                    word |= 1 << (id % 32);
                            history.AddState(word);
                        }
                        session.Send(history);
                        return true;
                    }
                case CGSyncGuideStep m:
                    {
                        global::Guide guide = Config.GetGuide(m.GuideId);
                        if (guide == null)
                            return true;
                        int steps = Array.IndexOf(guide.steps, 0);
                        if (m.StepIndex >= (steps < 0 ? guide.steps.Length : steps) - 1)
                            role.DoneGuides.Add(guide.id);
                        GCSyncGuideStepRet ret = new GCSyncGuideStepRet();
                        ret.GuideId = m.GuideId;
                        ret.StepIndex = m.StepIndex;
                        session.Send(ret);
                        return true;
                    }
            }
            return false;
        }
    }
}
