/*
 * Checks how Patroller turns, against a 20-wide ground box on the ground layer that the
 * constructor adds for every test.
 */
using Platypus.Example;
using Xunit;

namespace Platypus.Tests {
    public class PatrolTests : World {
        public PatrolTests() {
            Level.Box("ground", 0, -1, 20, 1).layer = Level.GroundLayer;
        }

        [Fact]
        public void TurnsAtAWallAndWalksAway() {
            // A wall stands one unit ahead of the guard. After five frames the guard is expected
            // to face left and move left.
            Level.Box("wall", 3, 0, 1, 4).layer = Level.GroundLayer;
            Facing facing = Level.Patroller("guard", 2, 0);
            Frames(5);
            Assert.False(facing.FacingRight);
            Assert.True(facing.GetComponent<EntityActions>().MoveLeft);
        }

        [Fact]
        public void TurnsAtALedgeButNotInTheAir() {
            Facing atLedge = Level.Patroller("sentry", 9.7f, 0);
            // The jumper starts at height 5 with no ground under it, so no ledge turn is expected.
            Facing inAir = Level.Patroller("jumper", 0, 5);
            Frames(5);
            Assert.False(atLedge.FacingRight);
            Assert.True(inAir.FacingRight);
        }

        [Fact]
        public void TurnsOnceAtAWallOverALedge() {
            // A wall stands over the ledge here. If both the wall and the ledge turned the
            // patroller, it would face right again, so it is expected to turn once and face left.
            Level.Box("wall", 10.5f, 1, 1, 1.8f).layer = Level.GroundLayer;
            Facing facing = Level.Patroller("guard", 9.7f, 0);
            Frames(5);
            Assert.False(facing.FacingRight);
        }
    }
}
