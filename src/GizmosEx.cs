using UnityEngine;

namespace Platypus {
    public static class GizmosEx {
        public static void DrawBounds(Bounds bounds, Color color) {
            Vector3 min = bounds.min;
            Vector3 max = bounds.max;
            Gizmos.color = color;
            Gizmos.DrawLine(new Vector3(min.x, min.y, 0), new Vector3(max.x, min.y, 0));
            Gizmos.DrawLine(new Vector3(max.x, min.y, 0), new Vector3(max.x, max.y, 0));
            Gizmos.DrawLine(new Vector3(max.x, max.y, 0), new Vector3(min.x, max.y, 0));
            Gizmos.DrawLine(new Vector3(min.x, max.y, 0), new Vector3(min.x, min.y, 0));
        }
    }
}
