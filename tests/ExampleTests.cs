/*
 * Runs the example level end to end. Each test restarts the level with its own profile file and
 * two pad names, then feeds frames of typed keys and axis values through Level.Frame. It reads the
 * text screen that Level.Frame returns. Frames steps one line of keys at a time, Line picks one
 * player's row out of the screen, and Players asks the supervisors for the joined players
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Platypus.Example;
using Xunit;

namespace Platypus.Tests {
    /// <summary>
    /// Drives the example's level through its frames as typed input would, with two pads connected.
    /// </summary>
    public class ExampleTests : IDisposable {
        private const string Travel = "X";
        /// <summary>
        /// Path.GetTempFileName creates an empty file, and xUnit builds a new instance for each
        /// test. So each test starts with its own empty profile, which Dispose deletes again.
        /// </summary>
        private readonly string prefsFile = Path.GetTempFileName();

        public ExampleTests() {
            Level.Start(prefsFile, new[] { "Pad A", "Pad B" });
        }

        public void Dispose() {
            File.Delete(prefsFile);
        }

        // A key held for one frame, then released for two, so a move and a pickup are done.
        private static string Frames(params string[] lines) {
            string screen = null;
            foreach (string line in lines) {
                Level.Frame(line);
                Level.Frame("");
                screen = Level.Frame("");
            }
            return screen;
        }

        private static string Line(string screen, string name) {
            // First throws if no row starts with the name and a space, so a missing player fails
            // the test at this point.
            return screen.Split('\n').First(line => line.StartsWith(name + " "));
        }

        private static List<Player> Players() {
            return GameSupervisor.GetInstance().GetComponent<PlayerSupervisor>().GetActivePlayers();
        }

        [Fact]
        public void EachDeviceJoinsTheNextCharacterOnce() {
            // Two presses of Return and of pad 1's button 9, plus one of pad 2's, still leave two
            // players. Pad 1 becomes device index 0, so devices count from 0 where KeyCode counts
            // pads from 1.
            string screen = Frames("Return", "Return", "Joystick1Button9", "Joystick1Button9", "Joystick2Button9");
            Assert.Contains("Alice in Meadow/Meadow at (-15.00, 0.00)", screen);
            Assert.Contains("Bob in Meadow/Meadow at (15.00, 0.00): move (0.00, 0.00); UI Coin 0", screen);
            Assert.Equal(2, Players().Count);
            Assert.Equal(0, Players()[1].GetComponent<PlayerInput>().Device.DeviceIndex);
        }

        [Fact]
        public void OnePlayerFillsTheScreenAndTwoShareIt() {
            string one = Frames("Return");
            Assert.Contains("camera (x:0.00, y:0.00, width:1.00, height:1.00) RGBA(0.478, 0.643, 0.796, 1.000)", one);
            // Once Bob joins, the screen splits in two. Alice's camera takes the top half at y 0.5
            // and Bob's the bottom, each 0.5 high.
            string two = Frames("Joystick1Button9");
            Assert.Contains("camera (x:0.00, y:0.50, width:1.00, height:0.50)", Line(two, "Alice"));
            Assert.Contains("camera (x:0.00, y:0.00, width:1.00, height:0.50)", Line(two, "Bob"));
        }

        [Fact]
        public void KeysAndPadsBecomeActions() {
            Frames("Return", "Joystick1Button9");
            // One frame carries keys and pad axes together. Alice's keyboard gives left, jump and
            // use. Pad 0's 0.1 horizontal falls in the dead zone, and its -0.8 vertical reads as
            // +0.8 for Bob.
            string screen = Level.Frame("LeftArrow Space X joy_0_axis_0=0.1 joy_0_axis_1=-0.8");
            Assert.Contains("move (-1.00, 0.00) jump use;", Line(screen, "Alice"));
            Assert.Contains("move (0.00, 0.80);", Line(screen, "Bob"));
        }

        [Fact]
        public void PortalsMoveThePlayerAndItsCameraAcrossAreasAndScenes() {
            Frames("Return");
            string cave = Frames(Travel);
            Assert.Contains("Alice in Meadow/Cave at (100.00, 0.00)", cave);
            Assert.Contains("RGBA(0.200, 0.200, 0.250, 1.000)", cave);
            // The Cave area is found by name among every PlayArea. The one CameraClamp is expected
            // to hold the view to exactly its bounds.
            PlayArea caveArea = Array.Find(UnityEngine.Object.FindObjectsOfType<PlayArea>(), area => area.name == "Cave");
            Assert.Equal(caveArea.Bounds, UnityEngine.Object.FindObjectsOfType<CameraClamp>()[0].ViewBounds);

            // Two more travels change the scene as well as the area, ending in Castle/Hall.
            Assert.Contains("Alice in Castle/Hall at (0.00, 0.00)", Frames(Travel, Travel));
        }

        [Fact]
        public void ACoinCountsOnceAndStaysInTheProfile() {
            Assert.Contains("UI Coin 1,", Frames("Return", Travel, ""));
            // The level restarts with no pads but the same prefs file, and the coin count still
            // reads 1, so it comes back from the profile.
            Level.Start(prefsFile, new string[0]);
            Assert.Contains("UI Coin 1,", Frames("Return"));
        }

        [Fact]
        public void TheItemTouchedIsSelectedOnTheUI() {
            Assert.Contains("item key-icon (blank placeholder)", Frames("Return", Travel, Travel, Travel));
        }

        [Fact]
        public void PatrollersTurnAtTheWallAndTheLedge() {
            // Both patrollers are expected to face and walk left after the three frames that
            // Frames("") runs from the start.
            string screen = Frames("");
            Assert.Contains("Guard facing left, moving left", screen);
            Assert.Contains("Sentry facing left, moving left", screen);
        }
    }
}
