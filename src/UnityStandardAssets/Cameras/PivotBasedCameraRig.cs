using UnityEngine;


namespace UnityStandardAssets.Cameras
{
    /// <summary>
    /// Subclasses that override Awake must call base.Awake, or m_Cam and m_Pivot stay unset.
    /// </summary>
    public abstract class PivotBasedCameraRig : AbstractTargetFollower
    {
        // This script is designed to be placed on the root object of a camera rig,
        // comprising 3 gameobjects, each parented to the next:

        // 	Camera Rig
        // 		Pivot
        // 			Camera

        protected Transform m_Cam; // the transform of the camera
        protected Transform m_Pivot; // the point at which the camera pivots around
        protected Vector3 m_LastTargetPosition;


        // Use this for initialization
        protected virtual void Awake()
        {
            // find the camera in the object hierarchy
            m_Cam = GetComponentInChildren<Camera>().transform;
            // The camera's direct parent becomes the pivot, so the camera must sit exactly one
            // level below the pivot.
            m_Pivot = m_Cam.parent;
        }
    }
}
