// Stand-ins for namespaces the scripts import but take nothing from: Unity's UI and social
// platforms, and Google Play Games.
namespace UnityEngine.UI { }
namespace UnityEngine.SocialPlatforms { }
namespace GooglePlayGames { }
