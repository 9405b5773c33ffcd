/*
 * Builds EGM protocol buffer messages with the generated builders, writes them with ToByteArray,
 * parses them back with ParseFrom and compares each field. Header, Joints, Pose and Planned build
 * the sub-messages that several tests share, and AssertPose and AssertPlanned check them after the
 * round trip. Further tests pin the header's exact bytes and show that unknown fields and enum
 * values survive a round trip. They also show that malformed input or a missing required field
 * raises the library's errors.
 */
using System.Linq;
using abb.egm;
using Google.ProtocolBuffers;
using Xunit;

namespace ABBRealtime.Tests
{
    // EGM messages are built, written to bytes and parsed back with equal values.
    public class EgmMessageTests
    {
        static EgmHeader Header(uint seqno, uint tm, EgmHeader.Types.MessageType mtype) =>
            EgmHeader.CreateBuilder().SetSeqno(seqno).SetTm(tm).SetMtype(mtype).Build();

        /// <summary>
        /// AddRangeJoints keeps the values in the order given, and repeated fields come back as
        /// lists in that order.
        /// </summary>
        static EgmJoints Joints(params double[] values) => EgmJoints.CreateBuilder().AddRangeJoints(values).Build();

        /// <summary>
        /// Each coordinate has a different value, so a swapped or dropped field fails AssertPose.
        /// </summary>
        static EgmPose Pose() => EgmPose.CreateBuilder()
            .SetPos(EgmCartesian.CreateBuilder().SetX(1.5).SetY(-2).SetZ(300).Build())
            .SetOrient(EgmQuaternion.CreateBuilder().SetU0(0.5).SetU1(0.5).SetU2(-0.5).SetU3(0.5).Build())
            .SetEuler(EgmEuler.CreateBuilder().SetX(10).SetY(20).SetZ(30).Build()).Build();

        /// <summary>
        /// The robot and sensor packets share this, so AssertPlanned checks the same values in
        /// both.
        /// </summary>
        static EgmPlanned Planned() => EgmPlanned.CreateBuilder().SetJoints(Joints(1, 2, 3, 4, 5, 6)).SetCartesian(Pose())
            .SetExternalJoints(Joints(7)).SetTime(EgmClock.CreateBuilder().SetSec(1700000000).SetUsec(250).Build()).Build();

        static void AssertPose(EgmPose p)
        {
            Assert.Equal(new[] { 1.5, -2, 300 }, new[] { p.Pos.X, p.Pos.Y, p.Pos.Z });
            Assert.Equal(new[] { 0.5, 0.5, -0.5, 0.5 }, new[] { p.Orient.U0, p.Orient.U1, p.Orient.U2, p.Orient.U3 });
            Assert.Equal(new[] { 10.0, 20, 30 }, new[] { p.Euler.X, p.Euler.Y, p.Euler.Z });
        }

        static void AssertPlanned(EgmPlanned p)
        {
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, p.Joints.JointsList);
            AssertPose(p.Cartesian);
            Assert.Equal(new double[] { 7 }, p.ExternalJoints.JointsList);
            Assert.Equal(1700000000UL, p.Time.Sec);
            Assert.Equal(250UL, p.Time.Usec);
        }

        [Fact]
        public void HeaderEncodesToKnownBytesAndBack()
        {
            byte[] bytes = Header(5, 100, EgmHeader.Types.MessageType.MSGTYPE_DATA).ToByteArray();
            // The encoding is compared byte for byte, so a change in field numbers or wire types
            // fails here even where a round trip alone would still pass.
            Assert.Equal(new byte[] { 0x08, 0x05, 0x10, 0x64, 0x18, 0x02 }, bytes);

            EgmHeader back = EgmHeader.ParseFrom(bytes);
            // The Has flags report which fields were present in the input; the path-correction
            // check below relies on them to recognise an empty message.
            Assert.True(back.HasSeqno && back.HasTm && back.HasMtype);
            Assert.Equal(5u, back.Seqno);
            Assert.Equal(100u, back.Tm);
            Assert.Equal(EgmHeader.Types.MessageType.MSGTYPE_DATA, back.Mtype);
        }

        [Fact]
        public void RobotPacketRoundTrips()
        {
            EgmFeedBack feedBack = EgmFeedBack.CreateBuilder().SetJoints(Joints(0.1, 0.2, 0.3, 0.4, 0.5, 0.6)).SetCartesian(Pose())
                .SetExternalJoints(Joints(9, 8)).SetTime(EgmClock.CreateBuilder().SetSec(3).SetUsec(4).Build()).Build();
            // Header, feedback, planned, the state messages, test signals and force are all set
            // together, so a single round trip covers each of them.
            EgmRobot robot = EgmRobot.CreateBuilder()
                .SetHeader(Header(7, 8, EgmHeader.Types.MessageType.MSGTYPE_DATA))
                .SetFeedBack(feedBack).SetPlanned(Planned())
                .SetMotorState(EgmMotorState.CreateBuilder().SetState(EgmMotorState.Types.MotorStateType.MOTORS_ON).Build())
                .SetMciState(EgmMCIState.CreateBuilder().SetState(EgmMCIState.Types.MCIStateType.MCI_RUNNING).Build())
                .SetMciConvergenceMet(true)
                .SetTestSignals(EgmTestSignals.CreateBuilder().AddSignals(0.25).AddSignals(-1).Build())
                .SetRapidExecState(EgmRapidCtrlExecState.CreateBuilder().SetState(EgmRapidCtrlExecState.Types.RapidCtrlExecStateType.RAPID_RUNNING).Build())
                .SetMeasuredForce(EgmMeasuredForce.CreateBuilder().AddRangeForce(new[] { 1.0, 2, 3 }).Build())
                .Build();

            byte[] bytes = robot.ToByteArray();
            // SerializedSize is computed before writing and must equal the real length, since the
            // length prefixes of nested messages depend on it.
            Assert.Equal(robot.SerializedSize, bytes.Length);
            EgmRobot back = EgmRobot.ParseFrom(bytes);

            Assert.Equal(7u, back.Header.Seqno);
            Assert.Equal(new[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 }, back.FeedBack.Joints.JointsList);
            AssertPose(back.FeedBack.Cartesian);
            Assert.Equal(new double[] { 9, 8 }, back.FeedBack.ExternalJoints.JointsList);
            Assert.Equal(3UL, back.FeedBack.Time.Sec);
            AssertPlanned(back.Planned);
            Assert.Equal(EgmMotorState.Types.MotorStateType.MOTORS_ON, back.MotorState.State);
            Assert.Equal(EgmMCIState.Types.MCIStateType.MCI_RUNNING, back.MciState.State);
            Assert.True(back.MciConvergenceMet);
            Assert.Equal(new[] { 0.25, -1 }, back.TestSignals.SignalsList);
            Assert.Equal(EgmRapidCtrlExecState.Types.RapidCtrlExecStateType.RAPID_RUNNING, back.RapidExecState.State);
            Assert.Equal(new double[] { 1, 2, 3 }, back.MeasuredForce.ForceList);
            // Writing the parsed message again gives the same bytes, so parsing lost or reordered
            // nothing.
            Assert.Equal(bytes, back.ToByteArray());
        }

        [Fact]
        public void SensorPacketsRoundTrip()
        {
            EgmSensor sensor = EgmSensor.CreateBuilder().SetHeader(Header(1, 2, EgmHeader.Types.MessageType.MSGTYPE_CORRECTION))
                .SetPlanned(Planned())
                .SetSpeedRef(EgmSpeedRef.CreateBuilder().SetJoints(Joints(0, 1)).SetExternalJoints(Joints(2))
                    .SetCartesians(EgmCartesianSpeed.CreateBuilder().AddRangeValue(new double[] { 10, 20, 30, 1, 2, 3 }).Build()).Build())
                .Build();
            EgmSensor back = EgmSensor.ParseFrom(sensor.ToByteArray());
            Assert.Equal(EgmHeader.Types.MessageType.MSGTYPE_CORRECTION, back.Header.Mtype);
            AssertPlanned(back.Planned);
            Assert.Equal(new double[] { 0, 1 }, back.SpeedRef.Joints.JointsList);
            Assert.Equal(new double[] { 2 }, back.SpeedRef.ExternalJoints.JointsList);
            // The six Cartesian speed values come back as one list, in the order they were added.
            Assert.Equal(new double[] { 10, 20, 30, 1, 2, 3 }, back.SpeedRef.Cartesians.ValueList);

            EgmSensorPathCorr corr = EgmSensorPathCorr.CreateBuilder().SetHeader(Header(3, 4, EgmHeader.Types.MessageType.MSGTYPE_PATH_CORRECTION))
                .SetPathCorr(EgmPathCorr.CreateBuilder().SetPos(EgmCartesian.CreateBuilder().SetX(0).SetY(0.5).SetZ(-1).Build()).SetAge(12).Build())
                .Build();
            EgmSensorPathCorr corrBack = EgmSensorPathCorr.ParseFrom(corr.ToByteArray());
            Assert.True(corrBack.HasHeader && corrBack.HasPathCorr);
            Assert.Equal(3u, corrBack.Header.Seqno);
            Assert.Equal(new[] { 0, 0.5, -1 }, new[] { corrBack.PathCorr.Pos.X, corrBack.PathCorr.Pos.Y, corrBack.PathCorr.Pos.Z });
            Assert.Equal(12u, corrBack.PathCorr.Age);
            // An empty input is a valid message: it parses without error and simply has no header.
            Assert.False(EgmSensorPathCorr.ParseFrom(new byte[0]).HasHeader);

            EgmExternalJoints ext = EgmExternalJoints.CreateBuilder().AddJoints(45).AddJoints(-90).Build();
            // A bare joints message round-trips negative values too.
            Assert.Equal(new double[] { 45, -90 }, EgmExternalJoints.ParseFrom(ext.ToByteArray()).JointsList);
        }

        [Fact]
        public void UnknownFieldsAndEnumValuesAreKept()
        {
            // field 3 (mtype) = 9 is no MessageType; field 15 is no header field
            byte[] bytes = { 0x08, 0x05, 0x18, 0x09, 0x78, 0x2A };
            EgmHeader header = EgmHeader.ParseFrom(bytes);
            Assert.Equal(5u, header.Seqno);
            // An enum value outside MessageType is not set on mtype, so HasMtype stays false
            // although the field was in the input.
            Assert.False(header.HasMtype);
            // Four of the six bytes are held as unknown fields; only seqno is parsed.
            Assert.Equal(4, header.UnknownFields.SerializedSize);
            // Writing puts the unknown bytes back, so the output equals the input exactly.
            Assert.Equal(bytes, header.ToByteArray());
        }

        [Theory]
        [InlineData(new byte[] { 0x08 })]                               // varint cut off
        [InlineData(new byte[] { 0x09, 0x00, 0x00, 0x00 })]             // double cut off
        [InlineData(new byte[] { 0x0A, 0x05, 0x08, 0x01 })]             // nested message longer than the input
        [InlineData(new byte[] { 0x00, 0x01 })]                         // tag zero
        [InlineData(new byte[] { 0x0F })]                               // wire type 7
        public void InvalidBytesRaiseTheParsersError(byte[] bytes)
        {
            // Both a message with nested fields and a flat repeated one must reject each input
            // with InvalidProtocolBufferException, not with another exception or a partial result.
            Assert.Throws<InvalidProtocolBufferException>(() => EgmSensorPathCorr.ParseFrom(bytes));
            Assert.Throws<InvalidProtocolBufferException>(() => EgmJoints.ParseFrom(bytes));
        }

        [Fact]
        public void MissingRequiredFieldIsRejected()
        {
            // BuildPartial skips the required-field check, which is what lets an incomplete clock
            // be encoded at all.
            byte[] onlySec = EgmClock.CreateBuilder().SetSec(1).BuildPartial().ToByteArray();
            // Parsing enforces the required-field check instead and raises the parser's exception
            // type.
            Assert.Throws<InvalidProtocolBufferException>(() => EgmClock.ParseFrom(onlySec));
            // Build on the same builder fails with UninitializedMessageException, a different type
            // from the parser's.
            Assert.Throws<UninitializedMessageException>(() => EgmClock.CreateBuilder().SetSec(1).Build());
            // a required field missing inside a nested message
            byte[] planned = EgmPlanned.CreateBuilder().SetTime(EgmClock.CreateBuilder().SetUsec(1).BuildPartial()).BuildPartial().ToByteArray();
            // The check reaches into nested messages: EgmPlanned is rejected because its clock
            // lacks a required field.
            Assert.Throws<InvalidProtocolBufferException>(() => EgmPlanned.ParseFrom(planned));
        }
    }
}
