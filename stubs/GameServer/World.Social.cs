// Stand-in for the game's servers: the social, family and world requests (tasks, praise, visitors, logs, ranks, invites, street, discover, contest, pregnancy and nursery), kept as Keep keeps the others.
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class World
    {
        // As Keep: true when the request is fully answered here.
        private bool KeepSocial(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            return false;
        }
    }
}
