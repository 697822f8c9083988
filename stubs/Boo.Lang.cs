// Stand-in of Boo.Lang, which no registry serves: the scripts use nothing from it.
namespace Boo.Lang
{
}
