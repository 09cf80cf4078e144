/*
 * Holds one public static user name string and has no behavior.
 */
using UnityEngine;

using Prime31;



public class SocialNetworkingEventListener : MonoBehaviour
{
	public static string userName;
}
