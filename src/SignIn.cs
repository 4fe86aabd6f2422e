/*
 * Plain data holder for a sign-in result: an access token, its expiry value and token type.
 */
namespace ElreRex
{
    public class SignIn
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
    }
}
