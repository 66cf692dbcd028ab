/*
 * The panel manager; StartUpCommand adds it to the GameManager object.
 */
using UnityEngine;

namespace SimpleFramework.Manager
{
    public class PanelManager : MonoBehaviour
    {
    }
}
