/*
 * Point-to-point movement command that stores target pose, external axes, angular velocity, pose
 * id and turn. It serializes them under the command name "PTP" and hands off to PtpFillState,
 * which resolves frames, joint angles and timing from the preceding filled command.
 */
using MyMath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MyCore
{
    public class CMD_PTP : CMD_Mov_TP
    {
        private float _angv;
        private int _poseId;

        public CMD_PTP(EAValue eav, Pose pose, float angv, int poseid, string turn)
        {
            ExternalAxis = eav;
            TargetPose = pose;
            _angv = angv;
            _poseId = poseid;
            _turn = turn;
        }

        public float AngV
        {
            get => _angv;
            set => _angv = value;
        }

        public int PoseId
        {
            get => _poseId;
            set => _poseId = value;
        }

        /// <summary>
        /// The caller supplies id; each argument key name is fixed here, so renaming one changes
        /// the serialized form.
        /// </summary>
        public override JSON_CMD ConvertToJSONCMD(int id)
        {
            return new JSON_CMD()
            {
                cmd_name = "PTP",
                arg = new JObject()
                {
                    { "EAV", base.ExternalAxis.ToJSON() },
                    { "pose", TargetPose.ToJSON() },
                    { "angv", AngV },
                    { "poseId", PoseId },
                    { "turn", Turn }
                },
                id = id
            };
        }

        /// <summary>
        /// The new fill state takes robot, root, tool and work-base frames and zone from
        /// prefillcmd, and angular velocity from this command.
        /// </summary>
        public override ICMDFillState GetFilledCMD(ICMDFillState prefillcmd)
        {
            return new PtpCommands.PtpFillState(this, prefillcmd);
        }

        public override string ToString()
        {
            return "PTP (" + ExternalAxis.ToString("prefix") + " ; TargetPose " + TargetPose.ToString() + " ; AngV " + AngV + " ; Turn " + Turn + " ; poseid " + PoseId + ")";
        }
    }
}
