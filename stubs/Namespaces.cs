// Namespaces of outside libraries that the game's files name only in "using" lines, with nothing in them
// used: each is declared empty so that those lines compile. (PlayMaker, PureMVC, LuaInterface, fastJSON,
// Mono's SQLite client, CN Controls, SQLCipher4Unity3D, protobuf-net, the old uSequencer, NGUI add-ons,
// and libraries not identified.)
namespace HutongGames.PlayMaker.Actions { }
namespace PureMVC.Interfaces { }
namespace LuaInterface { }
namespace fastJSON { }
namespace Mono.Data.SqliteClient { }
namespace CnControls { }
namespace SqlCipher4Unity3D { }
namespace ProtoBuf.Meta { }
namespace uSequencer { }
namespace uSequencerRuntime { }
namespace NGUI.MyGUI { }
namespace USpeedUI { }
namespace Sydaza.Core { }
namespace Thelonious { }
namespace kargs { }
namespace StringKit { }
namespace dg.SqliteDataTable { }
namespace UroborosEvent { }
namespace MobileCheck { }
namespace SDKEntry { }
namespace QCommonPlatform { }
namespace xnetwork { }
namespace xmainClient { }
namespace Messenger_client { }
namespace Pangu.Protocol { }
namespace FXNetwork { }
namespace Sequencer { }
