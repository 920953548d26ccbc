// Stand-ins for the namespaces SocialPlatforms and DG.Tweening (DOTween), which the game's scripts
// import and use nothing from.
namespace SocialPlatforms
{
}

namespace DG.Tweening
{
}
