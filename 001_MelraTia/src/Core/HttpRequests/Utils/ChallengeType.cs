/*
 * Lists the challenge kinds, numbered from 1, so zero matches no member.
 */
namespace MelraTia.Core.HttpRequests.Utils
{
    public enum ChallengeType
	{
		None = 1,
		Password = 2,
		SMS = 3,
		Token = 4,
		CALock = 5
	}
}
