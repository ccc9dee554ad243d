using UnityEngine;
using Xunit;

namespace Platypus.Tests {
    public class PatrolTests : World {
        private const int Ground = 8;

        public PatrolTests() {
            Box("ground", 0, -1, 20, 1).layer = Ground;
        }

        private static Facing Patroller(float x, float y) {
            var entity = new GameObject("patroller");
            entity.transform.position = new Vector3(x, y, 0);
            Facing facing = entity.AddComponent<Facing>();
            entity.AddComponent<EntityActions>();
            entity.AddComponent<EdgeDetector>().Sensor = Sensor(entity, 0.6f, 0);
            entity.AddComponent<GroundDetector>().Sensor = Sensor(entity, 0, -0.5f);
            entity.AddComponent<LedgeDetector>().Sensor = Sensor(entity, 0.6f, -0.5f);
            entity.GetComponent<EdgeDetector>().detectMask = 1 << Ground;
            entity.GetComponent<GroundDetector>().detectMask = 1 << Ground;
            entity.GetComponent<LedgeDetector>().detectMask = 1 << Ground;
            entity.AddComponent<Patroller>();
            return facing;
        }

        private static Transform Sensor(GameObject entity, float x, float y) {
            var sensor = new GameObject("sensor").transform;
            sensor.SetParent(entity.transform);
            sensor.localPosition = new Vector3(x, y, 0);
            return sensor;
        }

        [Fact]
        public void TurnsAtAWallAndWalksAway() {
            Box("wall", 3, 0, 1, 4).layer = Ground;
            Facing facing = Patroller(2, 0);
            Frames(5);
            Assert.False(facing.FacingRight);
            Assert.True(facing.GetComponent<EntityActions>().MoveLeft);
        }

        [Fact]
        public void TurnsAtALedgeButNotInTheAir() {
            Facing atLedge = Patroller(9.7f, 0);
            Facing inAir = Patroller(0, 5);
            Frames(5);
            Assert.False(atLedge.FacingRight);
            Assert.True(inAir.FacingRight);
        }

        [Fact]
        public void TurnsOnceAtAWallOverALedge() {
            Box("wall", 10.5f, 1, 1, 1.8f).layer = Ground;
            Facing facing = Patroller(9.7f, 0);
            Frames(5);
            Assert.False(facing.FacingRight);
        }
    }
}
