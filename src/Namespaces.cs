// Namespaces that only `using` lines need.
namespace PathFinding
{
}

namespace Drabelor
{
}

namespace Com.Game.Manager
{
}

namespace Com.Game.Message
{
}

namespace Com.Game.Utils
{
}

namespace peldevio.transport
{
}

namespace peldevio.microgame.unity
{
}

namespace peldevio.common
{
}

namespace peldevio.common.tools
{
}

namespace peldevio.login
{
}

namespace peldevio.fsm
{
}

namespace peldevio.Utility
{
}

namespace GameData
{
}

namespace sydavan.tstd.lib.logSystem
{
}

namespace Server
{
}

namespace TABDemo
{
}

namespace Toolbox
{
}
