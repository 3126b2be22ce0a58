// Stand-in for Unity's UnityEngine.SocialPlatforms namespace, which the game only names in a using.
namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
    }
}
