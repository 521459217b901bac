using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GameStandIn;
using NORRANIAGameScriptInterface;
using Xunit;

namespace NORRANIA.Tests
{
    /// <summary>
    /// The server booter and the script API, with the stand-in game in the game's place.
    /// </summary>
    public class GameTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        // The stand-in game's file, named where its project names it; xunit may load it from a shadow copy.
        static readonly string GameExe = Path.Combine(Bin, Path.GetFileName(typeof(StandInGame).Assembly.Location));

        /// <summary>
        /// Runs exe under mono and returns everything it wrote to standard output. Standard error
        /// is not redirected.
        /// </summary>
        static string RunMono(string exe, string workingDirectory, string input = "")
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
            info.WorkingDirectory = workingDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                // Closing input marks the end of input, so a child that reads lines until none are
                // left can finish.
                process.StandardInput.Close();
                // Reads until every writer of the pipe is gone, a child the program started too.
                string output = process.StandardOutput.ReadToEnd();
                // Output is read to its end before the wait, so a child blocked on a full output
                // pipe cannot hang the test.
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void BooterStartsTheGameAsAServerOnlyWhenItIsInTheWorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "booter-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string booter = Path.Combine(Bin, "NORRANIAServerBooter.exe");

            // In a folder without the game, the booter prints nothing.
            Assert.Equal("", RunMono(booter, folder));

            File.Copy(GameExe, Path.Combine(folder, Path.GetFileName(GameExe)));
            File.Copy(Path.Combine(Bin, "NORRANIAGameScriptInterface.dll"), Path.Combine(folder, "NORRANIAGameScriptInterface.dll"));
            Assert.Contains("started as a server with arguments: -server", RunMono(booter, folder));
        }

        [Fact]
        public void TheGameRunsTheElevatorScriptFromButtonPresses()
        {
            // Each input line is one button press. For each press the game logs the press, a 100
            // ms update, the joint reached and a ding at that joint's position. The final Down at
            // floor A logs only the update.
            string output = RunMono(GameExe, Bin, "E1_BtnFloor_C\nE1_BtnDown\nE1_BtnDown\nE1_BtnDown\n");
            string[] expected =
            {
                "Elevator Initialized",
                "Pressed E1_BtnFloor_C", "Update after 100 ms", "Elevator reached E1_PathJoint_C", "Sound ElevatorDing at (0, 20), volume 1",
                "Pressed E1_BtnDown", "Update after 100 ms", "Elevator reached E1_PathJoint_B", "Sound ElevatorDing at (0, 10), volume 1",
                "Pressed E1_BtnDown", "Update after 100 ms", "Elevator reached E1_PathJoint_A", "Sound ElevatorDing at (0, 0), volume 1",
                "Pressed E1_BtnDown", "Update after 100 ms",
            };
            // Trim drops the last newline, so the split ends with no empty element.
            Assert.Equal(expected, output.Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }

        /// <summary>
        /// Presses a button, lets the game tick, and reports the arrivals to the helper as the
        /// map's trigger would; returns the floor reached, or null.
        /// </summary>
        static string Press(StandInGame game, ElevatorHandlerHelper elevator, string button)
        {
            elevator.ButtonPressed(button);
            List<IObjectElevatorPathJoint> reached = game.Tick(100f);
            foreach (IObjectElevatorPathJoint joint in reached)
            {
                elevator.ElevatorArrived(joint.CustomID);
            }
            // Gives only the first joint reached, or null when the tick moved the car nowhere.
            return reached.Count == 0 ? null : reached[0].CustomID;
        }

        static ElevatorHandlerHelper NewElevator(StandInGame game)
        {
            // Car E1 with floors A, B and C, starting at A. The tests use ids of the form
            // E1_BtnFloor_X and E1_PathJoint_X.
            return new ElevatorHandlerHelper(game, "E1", new string[] { "A", "B", "C" }, "A");
        }

        [Fact]
        public void UpAndDownStepOneFloorAndStopAtTheEnds()
        {
            StandInGame game = GameStandIn.Program.BuildElevatorMap();
            ElevatorHandlerHelper elevator = NewElevator(game);

            // The car starts at A, so Down does nothing. Two Ups climb to C, and a third Up at the
            // top does nothing. Down returns to B, pressing B while at B does nothing, and
            // pressing A goes down.
            Assert.Null(Press(game, elevator, "E1_BtnDown"));
            Assert.Equal("E1_PathJoint_B", Press(game, elevator, "E1_BtnUp"));
            Assert.Equal("E1_PathJoint_C", Press(game, elevator, "E1_BtnUp"));
            Assert.Null(Press(game, elevator, "E1_BtnUp"));
            Assert.Equal("E1_PathJoint_B", Press(game, elevator, "E1_BtnDown"));
            Assert.Null(Press(game, elevator, "E1_BtnFloor_B"));
            Assert.Equal("E1_PathJoint_A", Press(game, elevator, "E1_BtnFloor_A"));
        }

        [Fact]
        public void ButtonsAreDisabledWhileTheCarMovesUntilAKnownFloorIsReached()
        {
            StandInGame game = GameStandIn.Program.BuildElevatorMap();
            ElevatorHandlerHelper elevator = NewElevator(game);
            string[] buttons = { "E1_BtnFloor_A", "E1_BtnFloor_B", "E1_BtnFloor_C", "E1_BtnUp", "E1_BtnDown" };
            // all(enabled) holds when each of the five triggers, looked up by custom id, has that
            // IsEnabled value.
            Func<bool, bool> all = enabled => Array.TrueForAll(buttons, id => ((IObjectTrigger)game.GetObjectsByCustomID(id)[0]).IsEnabled == enabled);

            elevator.ButtonPressed("E1_BtnFloor_C");
            Assert.True(all(false));
            // An arrival at a joint that matches no floor keeps the buttons disabled. Only
            // reaching a known floor enables them again.
            elevator.ElevatorArrived("E1_PathJoint_X");
            Assert.True(all(false));
            elevator.ElevatorArrived("E1_PathJoint_C");
            Assert.True(all(true));
        }
    }
}
