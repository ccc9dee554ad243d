namespace Platypus
{
    using UnityEngine;

    /// <summary>
    /// A wrapper around the camera part, aggregating things the application layer needs to deal
    /// with.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class PlayerCamera : MonoBehaviour
    {
        /// <summary>
        /// The player this camera belongs to.
        /// </summary>
        public Player Player;

        /// <summary>
        /// The camera.
        /// </summary>
        private Camera _camera;

        /// <summary>
        /// Gets the camera.
        /// </summary>
        /// <value>
        /// The camera.
        /// </value>
        public Camera Camera
        {
            get
            {
                return _camera;
            }
        }

        /// <summary>
        /// Store the instance of camera component.
        /// </summary>
        private void Awake()
        {
            _camera = GetComponent<Camera>();
        }

        /// <summary>
        /// Moves camera game object to a position in the play area.
        /// </summary>
        public void MoveToPlayArea(PlayArea playArea, Vector3 newPosition)
        {
            // The current z is kept so the camera stays at its depth in front of the scene.
            transform.position = new Vector3(newPosition.x, newPosition.y, transform.position.z);
            _camera.backgroundColor = playArea.BackgroundColor;

            // CameraClamp is optional. Without it, only the position and background colour change.
            CameraClamp cameraClamp = GetComponent<CameraClamp>();

            if (cameraClamp != null)
            {
                cameraClamp.ViewBounds = playArea.Bounds;
            }
        }

        public void SetFullScreen()
        {
            // The rect is in viewport fractions from the bottom-left corner, so this covers the
            // whole screen.
            _camera.rect = new Rect(0f, 0f, 1f, 1f);
        }

        public void SetTop()
        {
            // y 0.5 with height 0.5 is the upper half; SetBottom uses the lower half.
            _camera.rect = new Rect(0f, 0.5f, 1f, 0.5f);
        }

        public void SetBottom()
        {
            _camera.rect = new Rect(0f, 0f, 1f, 0.5f);
        }
    }
}
