/*
 * Checks that InputDevice turns held keys and named axes into direction values, and that
 * PlayerInput passes them on to EntityActions with a dead zone and a stun check. The map comes
 * from Map, and World.Frame feeds the frames.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Platypus.Tests {
    public class InputTests : World {
        private static InputMap Map() {
            var map = ScriptableObject.CreateInstance<InputMap>();
            map.Left = new[] { KeyCode.LeftArrow };
            map.Right = new[] { KeyCode.RightArrow };
            map.Up = new[] { KeyCode.UpArrow };
            map.Use = new[] { KeyCode.X };
            // The map has three horizontal axis names and one vertical. invertY is expected to
            // flip only what is read from the vertical axis.
            map.HorizontalAxis = new[] { "first", "second", "third" };
            map.VerticalAxis = new[] { "vertical" };
            map.invertY = true;
            return map;
        }

        [Fact]
        public void DeviceReadsKeysOverAxesAndInvertsOnlyTheAxis() {
            var device = new InputDevice("pad", Map());
            var axes = new Dictionary<string, float> { { "first", 0 }, { "second", 0.5f }, { "third", -0.3f }, { "vertical", 0.7f } };

            Frame(axes);
            // first is 0 and second is 0.5, so 0.5 is read. The vertical 0.7 comes back as -0.7
            // through invertY.
            Assert.Equal(0.5f, device.GetHorizontalAxis());
            Assert.Equal(-0.7f, device.GetVerticalAxis());

            // With Left, Right and Up held, the keys override the axes. Left wins over right to
            // give -1, and Up gives 1 without being inverted.
            Frame(axes, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow);
            Assert.Equal(-1, device.GetHorizontalAxis());
            Assert.Equal(1, device.GetVerticalAxis());
        }

        [Fact]
        public void PlayerInputAppliesTheDeadZonePerAxisAndClearsAllWhenStunned() {
            var gameObject = new GameObject("player");
            var actions = gameObject.AddComponent<EntityActions>();
            var stunnable = gameObject.AddComponent<Stunnable>();
            gameObject.AddComponent<PlayerInput>().Device = new InputDevice("pad", Map());

            // The 0.1 on the horizontal axis falls in the dead zone and gives 0. The 0.8 vertical
            // is inverted to -0.8 and counts as ducking.
            Frame(new Dictionary<string, float> { { "first", 0.1f }, { "vertical", 0.8f } });
            Assert.Equal(new Vector2(0, -0.8f), actions.Movement);
            Assert.True(actions.Duck);

            stunnable.IsStunned = true;
            // While stunned, the 0.9 axis and the held X are all dropped.
            Frame(new Dictionary<string, float> { { "first", 0.9f } }, KeyCode.X);
            Assert.Equal(Vector2.zero, actions.Movement);
            Assert.False(actions.Duck || actions.Use);
        }
    }
}
