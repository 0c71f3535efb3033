// Stand-in for the Standard Assets base class of camera rigs (a Unity package): the abstract
// MonoBehaviour that PivotBasedCameraRig builds on, and nothing more.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class AbstractTargetFollower : MonoBehaviour
    {
    }
}
