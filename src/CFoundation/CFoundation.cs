// Imported by the Union and Vip tables; nothing in it is used.
namespace CFoundation {
}
