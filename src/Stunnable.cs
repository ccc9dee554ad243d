using UnityEngine;

namespace Platypus {
    public class Stunnable : MonoBehaviour {
        public bool IsStunned { get; set; }
    }
}
