using UnityEngine;
using ControlFreak2;

[System.Serializable]
public class OrbitSettings
{
    public float distance = 10.0f;   // Base/initial distance for the orbit camera
    //-----------------------------
    [Space(5)]
    public float horizontalSpeed = 5.0f; // Horizontal rotation orbit speed for Mouse and Joystick input
    public float verticalSpeed = 2.5f;   // Vertical rotation orbit speed for Mouse and Joystick input
    public float distanceSpeed = 10.0f;   // Distance change speed for Mouse and Joystick input
    //-------------------
    [Space(5)]
    public float minVerticalAngle = -20.0f;   // Minimum allowed vertical angle, in degrees
    public float maxVerticalAngle = 80.0f;    // Maximum allowed vertical angle, in degrees
    public float minDistance = 5.0f;    // Minimum allowed distance to pivot-point
    public float maxDistance = 50.0f;    // Maximum allowed distance to pivot-point
    //--------------------
    [Space(5)]
    public float orbitDamping = 4.0f;    // Orbit damping for smooth camera handling
    public float distanceDamping = 4.0f;    // Distance damping for smooth camera handling
}

/// <summary>
/// Orbit camera around target, driven by Control Freak 2 axes. It runs in LateUpdate so it follows
/// the target after that frame's movement.
/// </summary>
public class CameraMove : MonoBehaviour
{

    #region Public variables
    public Transform target;  // The target Transform which the camera uses as the pivot point

    public OrbitSettings orbitSettings = new OrbitSettings();
    #endregion

    #region Private variables
    private Transform m_transform;    // The Transform component that is also attached to this gameObject

    /// <summary>
    /// Used as yaw and pitch in degrees for Quaternion.Euler.
    /// </summary>
    private float m_orbitX = 0f;    // The current x-axis mouse position
    private float m_orbitY = 0f;    // The current y-axis mouse position
    /// <summary>
    /// Starts at orbitSettings.distance (InitializeMouseOrbit) and is eased toward it.
    /// </summary>
    private float m_orbitDistance = 0f;    // The current distance to the target position
    #endregion

    #region Unity functions

    void OnEnable()
    {
        // Set up the local variables
        m_transform = GetComponent<Transform>();
        InitializeMouseOrbit();
    }

    void LateUpdate()
    {
        DoMouseOrbit();
    }
    #endregion

    #region Helper functions

    // Initializes the MouseOrbit mode with the correct values
    void InitializeMouseOrbit()
    {
        m_orbitDistance = orbitSettings.distance;
      
        Vector3 angles = m_transform.eulerAngles;
        m_orbitX = angles.y;
        m_orbitY = angles.x;
    }

    void DoMouseOrbit()
    {
        // Without a target, the camera keeps its last pose and ignores input.
        if (target == null)
        {
            return;
        }

        // Get the mouse/joystick input and update the orbit/distance values
        m_orbitX += (CF2Input.GetAxis("Mouse X") * orbitSettings.horizontalSpeed);
		m_orbitY -= (CF2Input.GetAxis("Mouse Y") * orbitSettings.verticalSpeed);
        // Scroll input changes orbitSettings.distance itself, so the serialized base distance
        // moves at run time before being clamped to min..max.
        orbitSettings.distance -= (CF2Input.GetAxis("Mouse ScrollWheel") * orbitSettings.distanceSpeed);

        // Clamp the vertical axis for the orbit
        m_orbitY = Mathf.Clamp(m_orbitY, orbitSettings.minVerticalAngle, orbitSettings.maxVerticalAngle);

        // Clamp the distance
        orbitSettings.distance = Mathf.Clamp(orbitSettings.distance, orbitSettings.minDistance, orbitSettings.maxDistance);

        // Lerp the distance
        m_orbitDistance = Mathf.Lerp(m_orbitDistance, orbitSettings.distance, Time.deltaTime * orbitSettings.distanceDamping);

        // Set the rotation and position of the camera
        m_transform.rotation = Quaternion.Slerp(m_transform.rotation, Quaternion.Euler(m_orbitY, m_orbitX, 0f), Time.deltaTime * 2.0f * orbitSettings.orbitDamping);
        // Each frame moves distance and rotation toward their targets by deltaTime times the
        // damping (4, and 2 × 4 = 8), so they ease in. The camera sits 0.25 up and
        // m_orbitDistance behind the target.
        m_transform.position = target.position + (m_transform.rotation * new Vector3(0f, 0.25f, -m_orbitDistance));
    }
    #endregion
}
