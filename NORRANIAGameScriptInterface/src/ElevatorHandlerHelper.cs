/*
 * Runs an elevator built from map objects that are found by custom IDs sharing one prefix: a
 * button and a path joint for each floor, an attachment joint that carries the car, and optional
 * up and down buttons. The constructor gathers these into an ordered floor list and reads the
 * attachment joint's motor speed. ButtonPressed picks a target floor, links only the current
 * floor's path joint to the target's, starts the motor and disables the buttons. ElevatorArrived
 * receives the CustomID of the path joint that was reached, records the new floor, plays a sound
 * and enables the buttons again. Between a press and the matching arrival, none of the found
 * buttons is enabled.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Sample class to create easy to use elevator that moves between floors.(Elevator.sfdmap)
    /// </summary>
    public class ElevatorHandlerHelper
    {
        #region Initialization
        /// <summary>
        /// One floor's button, path joint and letter. Either object reference stays null if its
        /// lookup found nothing of the right type, and every user checks for that.
        /// </summary>
        private class ElevatorFloor
        {
            public IObjectTrigger FloorButton = null;
            public IObjectElevatorPathJoint ElevatorPathJoint = null;
            public string FloorLetter = "";
        }

        private IGame Game = null;

        private IObjectElevatorAttachmentJoint ElevatorAttachmentJoint = null;
        private IObjectTrigger ElevatorButtonUp = null;
        private IObjectTrigger ElevatorButtonDown = null;

        /// <summary>
        /// Compared with FloorLetter by plain string equality. An unmatched value makes every press
        /// do nothing until ElevatorArrived sets a known letter.
        /// </summary>
        private string ElevatorCurrentFloorLetter = "";
        /// <summary>
        /// Speed read from the joint in the constructor before its sign is changed. Each trip
        /// restores this value.
        /// </summary>
        private float ElevatorMotorSpeed = 0;

        /// <summary>
        /// Kept in the order of elevatorFloorLetters, and that order defines up and down: index i+1
        /// is one floor up from index i.
        /// </summary>
        private List<ElevatorFloor> ElevatorFloors = null;

        /// <summary>
        /// Object IDs are built from the prefix, so with prefix "E1" and letter "A" the floor
        /// button is "E1_BtnFloor_A" and the path joint is "E1_PathJoint_A". startingFloorLetter is
        /// stored as given and is not checked against the letters.
        /// </summary>
        public ElevatorHandlerHelper(IGame game, string elevatorPrefix, string[] elevatorFloorLetters, string startingFloorLetter)
        {
            this.Game = game;
            this.ElevatorCurrentFloorLetter = startingFloorLetter;

            //Elevator Floor Initialize
            ElevatorFloors = new List<ElevatorFloor>();
            // A null letters array leaves the list empty, and then no button press can resolve a
            // target floor.
            if (elevatorFloorLetters != null)
            {
                foreach (var floorLetter in elevatorFloorLetters)
                {
                    var button = Game.GetObjectsByCustomID(string.Format("{0}_BtnFloor_{1}", elevatorPrefix, floorLetter));
                    var pathJoint = Game.GetObjectsByCustomID(string.Format("{0}_PathJoint_{1}", elevatorPrefix, floorLetter));

                    ElevatorFloor elevatorFloor = new ElevatorFloor();
                    elevatorFloor.FloorLetter = floorLetter;
                    // If several objects share the ID, the first one is used. An object of the
                    // wrong type, or no object, gives null.
                    elevatorFloor.FloorButton = button.Length >= 1 && button[0] is IObjectTrigger ? (IObjectTrigger)button[0] : null;
                    elevatorFloor.ElevatorPathJoint = pathJoint.Length >= 1 && pathJoint[0] is IObjectElevatorPathJoint ? (IObjectElevatorPathJoint)pathJoint[0] : null;
                    this.ElevatorFloors.Add(elevatorFloor);
                }
            }

            //Elevator An attachment joint
            var ele = Game.GetObjectsByCustomID(string.Format("{0}_EleJoint", elevatorPrefix));
            // The attachment joint needs exactly one match. With zero or several matches it stays
            // null and both public methods do nothing.
            if (ele.Length == 1 && ele[0] is IObjectElevatorAttachmentJoint)
            {
                ElevatorAttachmentJoint = (IObjectElevatorAttachmentJoint)ele[0];
                // Captured before the sign change below, so the stored value keeps its original
                // sign.
                ElevatorMotorSpeed = ElevatorAttachmentJoint.GetMotorSpeed();
            }
            else
            {
                Game.WriteToConsole(string.Format("Can't find ElevatorAttachmentJoint '{0}_EleJoint'", elevatorPrefix));
            }

            var up = Game.GetObjectsByCustomID(string.Format("{0}_BtnUp", elevatorPrefix));
            var down = Game.GetObjectsByCustomID(string.Format("{0}_BtnDown", elevatorPrefix));

            ElevatorButtonUp = up.Length >= 1 && up[0] is IObjectTrigger ? (IObjectTrigger)up[0] : null;
            ElevatorButtonDown = down.Length >= 1 && down[0] is IObjectTrigger ? (IObjectTrigger)down[0] : null;

            // A positive speed is negated on the joint only. For example, a speed of 2 becomes -2
            // on the joint while ElevatorMotorSpeed stays 2.
            if (ElevatorAttachmentJoint != null && ElevatorAttachmentJoint.GetMotorSpeed() > 0)
            {
                ElevatorAttachmentJoint.SetMotorSpeed(-ElevatorAttachmentJoint.GetMotorSpeed());
            }

            Game.WriteToConsole("Elevator Initialized");
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// btnPressedID is matched against the CustomID of the floor buttons first and then the up
        /// and down buttons. Pressing the current floor's button, or pressing for a floor without a
        /// path joint, is ignored.
        /// </summary>
        public void ButtonPressed(string btnPressedID)
        {
            if (ElevatorAttachmentJoint != null)
            {
                ElevatorFloor targetFloor = GetElevatorFloorByButtonID(btnPressedID);

                //Go to floor
                if (targetFloor != null && ElevatorCurrentFloorLetter != targetFloor.FloorLetter && targetFloor.ElevatorPathJoint != null)
                {
                    // ElevatorCurrentFloorLetter starts as startingFloorLetter and is then set
                    // by each ElevatorArrived.
                    ElevatorFloor startingFloor = GetElevatorFloorByFloorLetter(ElevatorCurrentFloorLetter);
                    // The current letter must resolve to a floor that has a path joint, otherwise
                    // the press is dropped with no message.
                    if (startingFloor != null && startingFloor.ElevatorPathJoint != null && targetFloor.ElevatorPathJoint != null)
                    {
                        //Reset Path First
                        for (int i = 0; i < ElevatorFloors.Count; i++)
                        {
                            // Every floor's next link is cleared so that links from earlier trips
                            // do not remain. Afterwards the only link is the one from the starting
                            // joint to the target.
                            if (ElevatorFloors[i].ElevatorPathJoint != null)
                            {
                                ElevatorFloors[i].ElevatorPathJoint.SetNextPathJoint(null);
                            }
                        }
                        startingFloor.ElevatorPathJoint.SetNextPathJoint(targetFloor.ElevatorPathJoint);

                        //Go to this elevator path joint
                        ElevatorAttachmentJoint.SetElevatorPathJoint(startingFloor.ElevatorPathJoint);
                        // Puts back the speed captured at construction.
                        ElevatorAttachmentJoint.SetMotorSpeed(this.ElevatorMotorSpeed);

                        //Disable buttons
                        ButtonsSetEnabled(false);
                    }
                }
            }
        }

        /// <summary>
        /// An unknown ID only writes a console message, which leaves the buttons disabled.
        /// </summary>
        public void ElevatorArrived(string floorPathJointID)
        {
            if (ElevatorAttachmentJoint != null)
            {
                ElevatorFloor floor = GetElevatorFloorByPathJointID(floorPathJointID);
                if (floor != null)
                {
                    ElevatorCurrentFloorLetter = floor.FloorLetter;

                    Game.PlaySound("ElevatorDing", ElevatorAttachmentJoint.GetWorldPosition(), 1);
                    ButtonsSetEnabled(true);
                }
                else
                {
                    Game.WriteToConsole(string.Format("ElevatorArrived ({0}) - PathJointNotFound", floorPathJointID));
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Skips any button that was not found, so a partly built elevator still toggles the
        /// buttons it has.
        /// </summary>
        private void ButtonsSetEnabled(bool value)
        {
            for (int i = 0; i < ElevatorFloors.Count; i++)
            {
                if (this.ElevatorFloors[i].FloorButton != null)
                {
                    ElevatorFloors[i].FloorButton.SetEnabled(value);
                }
            }

            if (ElevatorButtonUp != null)
            {
                ElevatorButtonUp.SetEnabled(value);
            }
            if (ElevatorButtonDown != null)
            {
                ElevatorButtonDown.SetEnabled(value);
            }
        }

        /// <summary>
        /// Returns the first floor whose path joint has this CustomID, or null.
        /// </summary>
        private ElevatorFloor GetElevatorFloorByPathJointID(string floorPathJointID)
        {
            for (int i = 0; i < ElevatorFloors.Count; i++)
            {
                if (ElevatorFloors[i].ElevatorPathJoint != null && ElevatorFloors[i].ElevatorPathJoint.CustomID == floorPathJointID)
                {
                    return ElevatorFloors[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Floor buttons are checked before the up and down buttons, so a floor button whose ID
        /// matches wins. With floors {"A","B","C"} and the current floor "B", Down gives A and Up
        /// gives C.
        /// </summary>
        private ElevatorFloor GetElevatorFloorByButtonID(string buttonID)
        {
            for (int i = 0; i < ElevatorFloors.Count; i++)
            {
                if (ElevatorFloors[i].FloorButton != null && ElevatorFloors[i].FloorButton.CustomID == buttonID)
                {
                    return ElevatorFloors[i];
                }
            }

            //Special case Up down buttons
            if (ElevatorButtonDown != null && ElevatorButtonDown.CustomID == buttonID)
            {
                // Starts at index 1, so on the lowest floor nothing matches and Down resolves to
                // null.
                for (int i = 1; i < ElevatorFloors.Count; i++)
                {
                    if (ElevatorFloors[i].FloorLetter == ElevatorCurrentFloorLetter)
                    {
                        return ElevatorFloors[i - 1];
                    }
                }
            }

            if (ElevatorButtonUp != null && ElevatorButtonUp.CustomID == buttonID)
            {
                // Stops one short of the end, so on the top floor Up resolves to null. With the
                // current floor "C" in {"A","B","C"}, Up gives null.
                for (int i = 0; i < ElevatorFloors.Count - 1; i++)
                {
                    if (ElevatorFloors[i].FloorLetter == ElevatorCurrentFloorLetter)
                    {
                        return ElevatorFloors[i + 1];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// With duplicate letters, the first entry always wins.
        /// </summary>
        private ElevatorFloor GetElevatorFloorByFloorLetter(string floorLetter)
        {
            for (int i = 0; i < ElevatorFloors.Count; i++)
            {
                if (ElevatorFloors[i].FloorLetter == floorLetter)
                {
                    return ElevatorFloors[i];
                }
            }
            return null;
        }
        #endregion
    }
}
