// Stand-ins for the namespaces UnityEngine.SocialPlatforms (Unity's social API) and DG.Tweening
// (DOTween), which the game's scripts import and use nothing from.
namespace UnityEngine.SocialPlatforms
{
}

namespace DG.Tweening
{
}
