// Stand-in for BestHTTP's authentication kinds, which the project's copy of Credentials names.
namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown,
    }
}
