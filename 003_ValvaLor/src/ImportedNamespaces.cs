// Namespaces that the game's files name only in "using" lines (or as the target of an unused alias),
// with nothing in them used: each is declared empty so that those lines compile.
namespace selnero.error { }
namespace selnero.scene { }
namespace selnero.drop { }
namespace selnero.proto { }
namespace selnero.runtime.config { }
namespace selnero.message.data { }
namespace xmlconfig { }
namespace pbstruct { }
namespace shopv2 { }
namespace Shop_Table { }
namespace NetProto { }
namespace GameDefine { }
namespace SqlCommon { }
namespace DataModel { }
namespace shjxgame { }
namespace ExtendClassDefine { }
namespace ProtoTable.SkillTable.SIDE { }
