// Namespaces that message files import but take nothing from; declared here so the using lines resolve.
namespace ShjxCore
{
}

namespace shjxCore
{
}

namespace NET
{
}

namespace Lanvafen.Network
{
}

namespace com.u3d.bases.debug
{
}

namespace com.u3d.bases.consts
{
}

namespace com.game
{
}

namespace com.game.utils
{
}

namespace com.game.module.test
{
}

namespace msg
{
}
