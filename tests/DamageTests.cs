/*
 * Checks health, knockback and highlight components on bare objects built in the empty world that
 * World sets up, with Frames used to move time on between steps.
 */
using Platypus.Example;
using UnityEngine;
using Xunit;

namespace Platypus.Tests {
    public class DamageTests : World {
        /// <summary>
        /// Frames the tests step between hits, so that each later hit is expected to fall outside
        /// the previous hit's invincible time.
        /// </summary>
        private const int PastInvincibility = 13;

        [Fact]
        public void HealthDropsHitsWhileInvincibleClampsTheMeterAndKillsOnce() {
            var entity = new GameObject("enemy");
            var animator = entity.AddComponent<Animator>();
            var killable = entity.AddComponent<Killable>();
            var facing = entity.AddComponent<Facing>();
            var health = entity.AddComponent<Health>();
            health.Meter = new GameObject("meter");
            health.MeterLevel = new GameObject("level").transform;
            // The meter's x scale is expected to be negative before TurnAround and positive one
            // frame after it, so the meter flips with the entity's facing.
            Frames(PastInvincibility);
            Assert.True(health.Meter.transform.localScale.x < 0);
            facing.TurnAround();
            Frames(1);
            Assert.True(health.Meter.transform.localScale.x > 0);

            // Both hits land in the same frame, and only the first is expected to count. That
            // leaves 40, and a level bar of 0.4 puts the full meter at 100.
            health.ApplyDamage(60);
            health.ApplyDamage(60);
            Assert.Equal(40, health.Value);
            Assert.Equal(0.4f, health.MeterLevel.localScale.x, 3);

            Frames(PastInvincibility);
            // The third hit asks for 60 from the 40 left. The bar is expected to stop at 0 rather
            // than go to -0.2, and the entity is killed.
            health.ApplyDamage(60);
            Assert.Equal(0, health.MeterLevel.localScale.x);
            Assert.True(killable.IsDead);
            Assert.True(animator.GetBool("IsDead"));

            Frames(PastInvincibility);
            health.ApplyDamage(10);
            Assert.False(animator.GetBool("IsDead"));
        }

        [Fact]
        public void KnockbackPushesAwayAndTheStrongestWins() {
            // The push comes from a source at (2, 0) against a player at the origin, so it is
            // expected to point left, away from the source.
            var knockback = Level.Box("player", 0, 0, 1, 1).AddComponent<Knockback>();
            knockback.Add(new Vector2(2, 0), 3);
            Assert.True(knockback.Max().x < 0);

            // Of the three pushes, the one of strength 10 from below wins and gives y = 10.
            // Reading Max is expected to empty the list.
            knockback.Add(new Vector2(-1, 0), 5);
            knockback.Add(new Vector2(0, -1), 10);
            Assert.Equal(10, knockback.Max().y);
            Assert.Equal(0, knockback.Count);
        }

        [Fact]
        public void HighlightableRestoresEveryColour() {
            var root = new GameObject("enemy");
            // body is made red, and hidden is made inactive and never coloured. Off is expected to
            // give each back its own colour, red and white, even the inactive child.
            var body = new GameObject("body").AddComponent<SpriteRenderer>();
            var hidden = new GameObject("hidden").AddComponent<SpriteRenderer>();
            body.color = new Color(1, 0, 0);
            hidden.gameObject.SetActive(false);
            body.transform.SetParent(root.transform);
            hidden.transform.SetParent(root.transform);
            var highlightable = root.AddComponent<Highlightable>();

            highlightable.On();
            Assert.Equal(Color.cyan, hidden.color);
            highlightable.Off();
            Assert.Equal(new Color(1, 0, 0), body.color);
            Assert.Equal(Color.white, hidden.color);
        }
    }
}
