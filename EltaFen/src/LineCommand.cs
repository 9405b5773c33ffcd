/*
 * MoveCommand subclass that overrides the RobotCmd operations: conversion to a JSON_CMD under an
 * id, deep copying, and readable text. It also gives the TCP position, the simulation state and
 * six-axis angles at a local percent measured from the previous command, plus the time needed
 * after that command.
 */
using MyMath;
using MyCore;
using Newtonsoft.Json;
using Rhino.Geometry;
using MathCommon;

namespace EltaFen
{
    public class LineCommand : MoveCommand
    {
        public override JSON_CMD ConvetToJSONCMD(int id)
        {
            return default;
        }

        public override RobotCmd DeepCopy()
        {
            return default;
        }

        public override Point3d GetTCPPosition(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return default;
        }

        /// <summary>
        /// Protected virtual hook, so subclasses can change how a position is found from the
        /// previous command and a local percent; unlike GetTCPPosition, it takes no robot.
        /// </summary>
        protected virtual Point3d GetTCPPositionByLocalPercent(RobotCmd previousCmd, double localPercent)
        {
            return default;
        }

        public override Point3d GetTCPOriginRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot)
        {
            return default;
        }

        public override RobotSimState GetSimulateStateRobotCmd(RobotCmd previousCmd, double localPercent, Robot6D robot, double time)
        {
            return default;
        }

        public override Angleof6Axis GetAngleof6AxisFromPreviousCmd(RobotCmd previousCmd, double localPercent)
        {
            return default;
        }

        public override double GetNeededTimeInSeconds(RobotCmd previousCmd)
        {
            return default;
        }

        public override string ToString()
        {
            return default;
        }
    }
}
