// The stand-in game's entry point. Started with -server it only says so; otherwise it plays the
// game's part for the elevator map script, one button press a line of standard input.
using System;
using NORRANIAGameScriptInterface;

namespace GameStandIn
{
    public class Program
    {
        /// <summary>
        /// Game time that passes with each line of input.
        /// </summary>
        const float TickMilliseconds = 100f;

        public static int Main(string[] args)
        {
            if (Array.IndexOf(args, "-server") >= 0)
            {
                Console.WriteLine("Stand-in game started as a server with arguments: " + string.Join(" ", args));
                return 0;
            }

            StandInGame game = BuildElevatorMap();
            GameScriptInterface.Game = game;
            ElevatorHandlerHelper elevator = new ElevatorHandlerHelper(game, "E1", new string[] { "A", "B", "C" }, "A");
            Events.UpdateCallback.Start(elapsed => Console.WriteLine(string.Format("Update after {0} ms", elapsed)));

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("Pressed " + line);
                elevator.ButtonPressed(line);
                foreach (IObjectElevatorPathJoint reached in game.Tick(TickMilliseconds))
                {
                    Console.WriteLine("Elevator reached " + reached.CustomID);
                    elevator.ElevatorArrived(reached.CustomID);
                }
            }
            return 0;
        }

        /// <summary>
        /// Elevator E1 with floors A, B and C, ten units apart, the car standing at A.
        /// </summary>
        public static StandInGame BuildElevatorMap()
        {
            StandInGame game = new StandInGame();
            string[] floorLetters = { "A", "B", "C" };
            StandInElevatorPathJoint[] pathJoints = new StandInElevatorPathJoint[floorLetters.Length];
            for (int i = 0; i < floorLetters.Length; i++)
            {
                pathJoints[i] = new StandInElevatorPathJoint("E1_PathJoint_" + floorLetters[i], new Vector2(0f, 10f * i));
                game.AddObject(pathJoints[i]);
                game.AddObject(new StandInTrigger("E1_BtnFloor_" + floorLetters[i]));
            }
            game.AddObject(new StandInTrigger("E1_BtnUp"));
            game.AddObject(new StandInTrigger("E1_BtnDown"));
            game.AddObject(new StandInElevatorAttachmentJoint("E1_EleJoint", 2f, pathJoints[0]));
            return game;
        }
    }
}
