/*
 * Provides a lazily created singleton that answers whether social features such as friend invites
 * or achievement and leaderboard posting are supported. CanSupportFeature returns false for every
 * capability.
 */
using UnityEngine;

public class SocialNetworking
{
    public enum Capabilities
    {
        InviteFriend,
        PostAchievement,
        PostLeaderboard,
    };

    private static SocialNetworking s_Mgr = null;

    // Use this for initialization
	public SocialNetworking()
    {
	
	}

    public static SocialNetworking Instance
    {
        get 
        { 
            if (s_Mgr == null)
            {
                s_Mgr = new SocialNetworking();
            }
            return s_Mgr;
        }
    }

    public bool CanSupportFeature(Capabilities caps)
    {
        return false;
    }

	
};
