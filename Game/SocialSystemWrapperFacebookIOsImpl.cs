/*
 * Declares a class with no members and no interfaces.
 */
using UnityEngine;

public class SocialSystemWrapperFacebookIOsImpl  {
}
