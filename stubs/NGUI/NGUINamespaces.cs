// Replaces the namespaces of this game's NGUI copy (the NGUI plug-in is not in this build): files import
// NGUI and NGUI.MyGUI but use nothing declared in them, so they are declared empty.
namespace NGUI.MyGUI
{
}
