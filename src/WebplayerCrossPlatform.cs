/*
 * Adds no members, so all CrossPlatform behavior comes unchanged from the base class.
 */
using UnityEngine;
using Com.Garledor.GameLib.Utils;

public class WebplayerCrossPlatform : CrossPlatform
{

}
