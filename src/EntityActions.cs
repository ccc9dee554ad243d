using UnityEngine;

namespace Platypus {
    /// <summary>
    /// What an entity means to do this frame, as its controller (PlayerInput, Patroller) sets it.
    /// </summary>
    public class EntityActions : MonoBehaviour {
        public Vector2 Movement;
        public bool JumpStart;
        public bool JumpEnd;
        public bool Duck;
        public bool Use;
        public bool Run;
        public bool GroundPound;
        public bool MoveLeft;
        public bool MoveRight;
    }
}
