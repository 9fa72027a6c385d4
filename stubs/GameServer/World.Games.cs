// Stand-in for the game's servers: the park catch and the backyard toy games, kept as Keep keeps the others.
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class World
    {
        // As Keep: true when the request is fully answered here.
        private bool KeepGames(Connection c, Account acc, string name, Dictionary<string, object> req)
        {
            return false;
        }
    }
}
