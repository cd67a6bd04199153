using UnityEngine;

namespace UnityStandardAssets.Utility
{
    /// <summary>
    /// Camera rig that stays a set distance behind the target on the x-z plane and eases its yaw
    /// and height toward the target's.
    /// </summary>
    public class SmoothFollow : MonoBehaviour
    {

        // The target we are following
        [SerializeField]
        private Transform target;
        // The distance in the x-z plane to the target
        [SerializeField]
        private float distance = 10.0f;
        // the height we want the camera to be above the target
        [SerializeField]
        private float height = 5.0f;
        // How much we damp the rotation
        [SerializeField]
        private float rotationDamping;
        // How much we damp the height
        [SerializeField]
        private float heightDamping;


        void Start() { }


        // Update is called once per frame
        void LateUpdate()
        {
            // Early out if we don't have a target
            if (!target)
                return;

            // Calculate the current rotation angles
            float wantedRotationAngle = target.eulerAngles.y;
            // Only yaw and height are damped. The x-z position is rebuilt from the target every
            // frame, so it never lags.
            float wantedHeight = target.position.y + height;
            // LerpAngle wraps at 360, so easing from 350 to 10 degrees goes through 0. With a
            // damping of 0, the yaw and height never change.
            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;

            // Damp the rotation around the y-axis
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

            // Damp the height
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            // Convert the angle into a rotation
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target
            transform.position = target.position;
            // With a heading of 90 and a distance of 10, the rotated forward is (1,0,0), so the
            // camera sits 10 units toward -x of the target.
            transform.position -= currentRotation * Vector3.forward * distance;

            // Set the height of the camera
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

            // Always look at the target
            transform.LookAt(target);
        }
    }
}
