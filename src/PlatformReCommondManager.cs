/*
 * The recommended-apps manager; StartUpCommand adds it to the GameManager object.
 */
using UnityEngine;

public class PlatformReCommondManager : MonoBehaviour
{
}
