/*
 * Builds the protocol-buffer file descriptor for the abb.egm message types at type-load time and
 * publishes one message descriptor plus one field-accessor table per message type through internal
 * static fields. The static constructor Base64-decodes the embedded descriptor bytes and hands
 * them to the protobuf runtime with no dependent files. The runtime then calls back into an
 * assigner delegate, which stores the root descriptor and binds each message type, by position, to
 * its accessor table. Message classes such as EgmHeader read these fields, so the static
 * constructor has to finish before any of them reflects over its fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace abb.egm {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Egm {
    #region Extensions
    /// <summary>
    /// Leaves the registry untouched, because no extensions are registered for this descriptor;
    /// callers can still pass a registry here for uniformity.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each descriptor/accessor pair stays null until the assigner in the static constructor runs;
    /// message classes return these from their Descriptor and InternalFieldAccessors members, so
    /// they rely on this class being initialized first.
    /// </summary>
    internal static pbd::MessageDescriptor HeaderDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmHeader, global::abb.egm.EgmHeader.Builder> HeaderFieldAccessors;
    internal static pbd::MessageDescriptor CartesianDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmCartesian, global::abb.egm.EgmCartesian.Builder> CartesianFieldAccessors;
    internal static pbd::MessageDescriptor QuaternionDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmQuaternion, global::abb.egm.EgmQuaternion.Builder> QuaternionFieldAccessors;
    internal static pbd::MessageDescriptor EulerDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmEuler, global::abb.egm.EgmEuler.Builder> EulerFieldAccessors;
    internal static pbd::MessageDescriptor ClockDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmClock, global::abb.egm.EgmClock.Builder> ClockFieldAccessors;
    internal static pbd::MessageDescriptor PoseDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPose, global::abb.egm.EgmPose.Builder> PoseFieldAccessors;
    internal static pbd::MessageDescriptor CartesianSpeedDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmCartesianSpeed, global::abb.egm.EgmCartesianSpeed.Builder> CartesianSpeedFieldAccessors;
    internal static pbd::MessageDescriptor JointsDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmJoints, global::abb.egm.EgmJoints.Builder> JointsFieldAccessors;
    internal static pbd::MessageDescriptor ExternalJointsDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmExternalJoints, global::abb.egm.EgmExternalJoints.Builder> ExternalJointsFieldAccessors;
    internal static pbd::MessageDescriptor PlannedDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPlanned, global::abb.egm.EgmPlanned.Builder> PlannedFieldAccessors;
    internal static pbd::MessageDescriptor SpeedRefDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSpeedRef, global::abb.egm.EgmSpeedRef.Builder> SpeedRefFieldAccessors;
    internal static pbd::MessageDescriptor PathCorrDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPathCorr, global::abb.egm.EgmPathCorr.Builder> PathCorrFieldAccessors;
    internal static pbd::MessageDescriptor FeedBackDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmFeedBack, global::abb.egm.EgmFeedBack.Builder> FeedBackFieldAccessors;
    internal static pbd::MessageDescriptor MotorStateDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMotorState, global::abb.egm.EgmMotorState.Builder> MotorStateFieldAccessors;
    internal static pbd::MessageDescriptor MCIStateDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMCIState, global::abb.egm.EgmMCIState.Builder> MCIStateFieldAccessors;
    internal static pbd::MessageDescriptor RapidCtrlExecStateDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmRapidCtrlExecState, global::abb.egm.EgmRapidCtrlExecState.Builder> RapidCtrlExecStateFieldAccessors;
    internal static pbd::MessageDescriptor TestSignalsDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmTestSignals, global::abb.egm.EgmTestSignals.Builder> TestSignalsFieldAccessors;
    internal static pbd::MessageDescriptor MeasuredForceDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMeasuredForce, global::abb.egm.EgmMeasuredForce.Builder> MeasuredForceFieldAccessors;
    internal static pbd::MessageDescriptor RobotDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmRobot, global::abb.egm.EgmRobot.Builder> RobotFieldAccessors;
    internal static pbd::MessageDescriptor SensorDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSensor, global::abb.egm.EgmSensor.Builder> SensorFieldAccessors;
    internal static pbd::MessageDescriptor SensorPathCorrDescriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSensorPathCorr, global::abb.egm.EgmSensorPathCorr.Builder> SensorPathCorrFieldAccessors;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property triggers the static constructor if it has not run yet, which is how
    /// message classes force the descriptor fields to be filled before they use them.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once, inside the assigner callback, to the root descriptor built from descriptorData.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Returns one property name per field, in the descriptor's field order, so the accessor table
    /// can pair the N-th field with the N-th name; a message with zero fields yields an empty
    /// array.
    /// </summary>
    private static string[] PropertyNames(pbd::MessageDescriptor messageDescriptor) {
      string[] names = new string[messageDescriptor.Fields.Count];
      for (int i = 0; i < names.Length; i++) {
        names[i] = ToPascalCase(messageDescriptor.Fields[i].Name);
      }
      return names;
    }
    
    /// <summary>
    /// Turns a snake_case field name into the PascalCase property name the accessor table looks
    /// for. Underscores are dropped and force the next character to upper case, and the first
    /// character is also upper-cased, so "field_name" becomes "FieldName". Upper-casing uses the
    /// invariant culture, so the result does not vary with the current thread culture.
    /// </summary>
    private static string ToPascalCase(string fieldName) {
      global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(fieldName.Length);
      bool capitalizeNext = true;
      foreach (char c in fieldName) {
        if (c == '_') {
          capitalizeNext = true;
          continue;
        }
        builder.Append(capitalizeNext ? char.ToUpperInvariant(c) : c);
        // A digit also capitalizes the character after it, so "a1b" becomes "A1B"; any other
        // character leaves the following one unchanged, so "ab" becomes "Ab". An empty name yields
        // an empty string.
        capitalizeNext = char.IsDigit(c);
      }
      return builder.ToString();
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// The serialized file descriptor held as Base64 text. The static constructor concatenates
    /// every element before decoding, so the text may be split across several strings, but it must
    /// stay byte-exact or decoding or descriptor building fails.
    /// </summary>
    private static string[] descriptorData = new string[] { 
            @"CglFZ20ucHJvdG8SA2FiYiLVAQoJRWdtSGVhZGVyEg8KBVNlcW5vGA4gAigN
            EgwKAlRtGBggAigNEjoKBU10eXBlGBkgAigOMiouYWJiLmVnbS5FZ21IZWFk
            ZXIuVHlwZXMuTWVzc2FnZVR5cGUiqQEKC01lc3NhZ2VUeXBlEhsKF01TR1RZ
            UEVfVU5ERUZJTkVEEAASFAoQTVNHVFlQRV9DT01NQU5EEAESEAoMTVNHVFlQ
            RV9EQVRBEAISGAoUTVNHVFlQRV9DT1JSRUNUSU9OEAMSHwobTVNHVFlQRV9Q
            QVRIX0NPUlJFQ1RJT04QBCJPCg1FZ21DYXJ0ZXNpYW4SDQoBeBgBIAEoAjoC
            MAASDQoBeRgCIAEoAjoCMAASDQoBeRgDIAEoAjoCMAASDQoBehgEIAEoAjoC
            MAIiTwoNRWdtUXVhdGVybmlvbhINCgF1GAEgASgCOgIwEg0KAXYYAiABKAI6
            AjASDQoBdxgDIAEoAjoCMBINCgF4GAQgASgCOgIwAiJLCglFZ21Fb3VsZXIS
            EwoEWWF3GAEgASgCOgEwARITCgRQaXRjaBgCIAEoAjoBMBITCgRSb2xsGAMg
            ASgCOgEwAiJPCghFZ21Qb3NlEikKCG9yaWVudGF0GAEgASgLMhcuYWJiLmVn
            bS5FZ21RdWF0ZXJuaW9uEiEKA3BvcxgCIAEoCzIULmFiYi5lZ20uRWdtQ2Fy
            dGVzaWFuIlkKDUVnbUFjY2VsZXJhdGlvbhIhCgNwb3MYASABKAsyFC5hYmIu
            ZWdtLkVnbUNhcnRlc2lhbhInCglhY2NlbGVyYXRyGAIgASgLMhQuYWJiLmVn
            bS5FZ21DYXJ0ZXNpYW4iZQoTRWdtQ2FydGVzaWFuU3BlZWQSIQoDdmVsGAEg
            ASgLMhQuYWJiLmVnbS5FZ21DYXJ0ZXNpYW4SEwoLb3JpZW50X3ZlbBgCIAEo
            AhISCgpwYXlsb2FkX2lkGAMgASgFIi4KC0VnbVRhcmdldFVSGg8KAXUYASAB
            KAI6BDY1NTM1GgsKAXYYAiABKAIiMwoKRWdtVGFyZ2V0UhIKAWEYASABKAI6
            ATASEgoBYhgCIAEoAjoBMBIFCgFjGAMgASgCIlIKD0VnbU9wdGltYWxUYXJn
            ZXQSIwoCdXIYASADKAsyFy5hYmIuZWdtLkVnbVRhcmdldFVSEhoKAnI/GAIg
            ASgLMg4uYWJiLmVnbS5FZ21UYXJnZXRSIj4KBEVnbVIyEiEKAnJtGAEgAigL
            MhUuYWJiLmVnbS5FZ21PcHRpbWFsVGFyZ2V0EhMKC3RvX2p1bmN0aW9uGAIg
            ASgCIhIKCkVnbVRpbWVTdGFtGgQIBBAHIkAKB0VnbVRDUF9SGjUKDWNhcnRl
            c2lhbl9wb3MYASACKAsyFC5hYmIuZWdtLkVnbUNhcnRlc2lhbjoEACgAQACI
            ASJzCghFZ21DbG9jayoKdGltZV9zdGFtcBgBIAEoAjoBMCqDAQoEdGltZRINCgVzZWNvbBgBIAIoBRIVCgptaWxsaXNlY3Mq
            eRgCIAIoCxIXCgkqdGltZV9zdGFtcBgDIAEoAxIaCg50aWNrc19zaW5jZV8xOTcwKAQSIQoVc3lzdGVtX2Nsb2NrX2ZyZXEaAiABKAQiMgoORWdtRXh0ZXJu
            YWxKb2ludHMSDwoHdmFsdWVfcWkYASADKAUSCQoBUxgCIAEoBSLRAQoKRWdtU2Vuc29yRhIpCgNwb3NlGBwgASgLMhwuYWJiLmVnbS5FZ21TZW5zb3IuRWdtUG9z
            ZRIjCgljYXJ0X3ZlbF8YHSABKAsyEC5hYmIuZWdtLkVnbVZlY3RvchITCgtzZW5zb3JfdHlwZRgTIAEoBRITCgpzZW5zb3Jfc3RhdRgUIAEoCBILCgNQTF8YZiAC
            KAUSCwoDUExfGGcgAigFEgsKA1BMXxhoIAEoBToBMBILCgNQTF8YaSABKAU6ATEi6gQKCkVnbVByb2dyYW0ycAoFbGluZWEYJSABKAU6ATASDwoHbG9jYWxp
            emUYJiABKAUSJAoEcG9zZRgnIAEoCzIWLmFiYi5lZ20uRWdtUm9ib3QuRWdtUG9zZRIrCgxzZW5zb3JfY2FydRgoIAEoCzIVLmFiYi5lZ20uRWdtU2Vuc29yLkVn
            bVBvc2USIwoKY2FydF92ZWxhX18YKSABKAsyEC5hYmIuZWdtLkVnbVZlY3RvchIOCgZmb3JjZXgYKiABKAcSEQoJZm9yY2V5GCsgASgHEhEKCWZvcmNleRgsIAEo
            BxIRCgh0b3J2ZXF1ZRgtIAEoBxISCghsaW5lYV95eRguIAEoBzoCMzYSEgoIbGluZWFfenoYLyABKAU6ATAaMwoZRWdtQ2FydFZlbGEucHJldmlvdXNfYXhpcxgB
            IAEoAjoGMC4wMDEwMBo0ChpFZ21Qcm9ncmFtMnAuYXhpc193b3JsZF9hY2MYASABKAIaMAoURWdtUHJvZ3JhbTJwLmxpbmVhX3h5GAEgASgCEhUKBXBheV9rGAIg
            ASgCOgY1MC4wMDBClgMKA0VnbVEaSwoIRWdtU2Vuc29yGh4KBEVnbVASCQoBeBgBIAIoAjoBMBIMCgF5GAIgAigCOgEwEgwKAXoYAyACKAI6ATAaMQoARWdtURIN
            CgF1GAEgASgCOgEwEgwKAXYYAiABKAI6ATASDQoBeRgFIAEoAjoBMBoZCgdFZ21QYWxldBIOCgZwcmltYXQYiU8gAigFGj0KAUQSFQoNY29tbWFuZGVkX3Bh
            bBi3RSABKAIaGwoARRIPCgdub3Rfc2V0GJVOIAIoAhIXCgFGGI9rIAIoCzIMLkVnbVJhd1ZlY3RvchIMCgFLGJdrIAEoBRIRCglORl9DaGFubmUY0jIgASgF
            GhYKBkVnbVN3aXQSDAoEY2xvc5j8ByACKAgaGgoFRWdtRlAYjuYZIAMoCzIKLkVnbVBDO/UCCgpFZ21TZW5zb3IYHiABKAsyHS5hYmIuZWdtLkVnbVNlbnNvci5F
            Z21QYWxldBILCghhY19kYXRhGB8gASgMEhYKDmFkZHJlc3NfcHJpbWFyeRggIAEoDRISCghyZWNlaXZlchghIAEoDRIbChN0cmFuc21pdF9jb3VudGVyGCIgASgN
            EhkKEXJlY2VpdmVfY291bnRlchgjIAEoDTKlAQoaRWdtU2Vuc29yLkVnbVBhbGV0LmNvbW1hbmRlZF9wYWxfEhMKC3ByaW1hcnlfc2l6ZRjQDyABKA0SFgoIc3Rh
            cnRfcHIYJyABKAsyBC5hYmIuEhQKDHByaW1hcnlfZGF0YRj2ASABKAwSKAohZW5jb2Rlcl9yZXNvbHV0aW9uX2luX3RpY2tzX3ByGOAlIAEoDSJxChZFZ21TZW5zb3Iu
            RWdtUGFsZXQuRU9UEhcKD25leHRfY2hhbm5lbF9ta19tGJ8+IAMoDhIMCgVQT1NUXxAAEgwKBUxPQ0tfEAESEwoNVU5MT0NLX1BST0dSQU0QAhINCglDSF9DT01NQU5EEAMSCgoGSU5W
            QUxJRBD/ARpECgpFZ21QYWxldC5REhAKBmRlbF9kcxiMXSABKAISEgoIZGVsX3Rfcm90GI1dIAEoAhITCgljaGF0dGVyX2FuGI5dIAEoAhqwAQoZVGh1ZXJzZS5t
            aWxzL3ByZXZpb3VzX3ZlYxic7gEgAigCMpcBChlUaHVlcnNlLm1pbHMvcHJldmlvdXNfYm90GOthIAIoAjp2Ml0KCUVnbVNlbnNvciaLHhICCAFgKRIOCgZyZWFs
            X3gYLCABKAISDgoGcmVhbF95GC0gASgCEg4KBnJlYWxfdhguIAEoAhIOCgZyZWFsX3cYLyABKAISDgoGcmVhbF9hGDAgASgCEhMKC3NlbnNvcl90eXBlGDEgASgF
            Iq8CCg1FZ21UZXN0U2lnbmFscxIXCghzdGF0dXNfMRgWIAEoAjoFMC4wMDASFwoIc3RhdHVzXzIYFyABKAI6BTAuMDAwEhcKCHN0YXR1c18zGBggASgCOgUw
            LjAwMBIXCghzdGF0dXNfNBgZIAEoAjoFMC4wMDASFwoIc3RhdHVzXzUYGiABKAI6BTAuMDAwEhcKCHN0YXR1c182GBsgASgCOgUwLjAwMBIXCghzdGF0dXNf
            NxgcIAEoAjoFMC4wMDASFwoIc3RhdHVzXzgY0QMgASgCEhgKCXN0YXR1c185GNIDIAEoAhIZCgpzdGF0dXNfMTAY0wMgASgCEhkKCnN0YXR1c18xMRjUAyAB
            KAISGwoMc3RhdHVzXzEyGNUDIAEoAhIeCg9lZ21faW5fc3BlZWRfcmVmGDkgASgCOgUwLjAwMBIaChFneXJvX2VzdGltX21vZGVjaBg6IAEoBRITCgpsZWFr
            YWdlX2VicBg7IAEoAjoBMCKjBAoaRWdtTWVhc3VyZWRGb3JjZS5FZ21Nb3RvckN1cnJlbnQSHAoUbGVnYWN5X21vdG9yX3JldmVyc2UYWyABKAcSGAoQbGVn
            YWN5X3Bvd2VyX2xvc3MYXCABKAcSFwoPbGVnYWN5X3RyYWN0aW9uGF0gASgHEhcKD2xlZ2FjeV9mcmljdGlvbhheIAEoBxIdChVhY21lX2luZHVjdGlvbl9t
            ZWFzdXJlGJ8+IAEoBxIoCh5hY21lX21vdG9yX3BsYW5lX3Jldl9jdXJyZW50X3NlZRhqIAEoBxIjChpjbW1fZGlmZl9lbGFzdF9mb3JjZV9tc3JfbHBfYxi5
            ASABKAcSIwoaY21tX2luZHVjdGlvbl9lbGFzdF9mb3JjZV8xbRi6ASABKAcSIwoaY21tX2luZHVjdGlvbl9lbGFzdF9mb3JjZV8xYRi7ASABKAcSIgoZY21t
            X2luZHVjdGlvbl9lbGFzdF9mb3JjZV8xYhi8ASABKAcSIgoZY21tX2luZHVjdGlvbl9lbGFzdF9mb3JjZV8xYxi9ASABKAcSIgoZY21tX2luZHVjdGlvbl9l
            bGFzdF9mb3JjZV8xZBi+ASABKAcSGwoSY21tX2RpZmZfZWxhc3RfZm9yY2UY4xUgASgHEh8KFmNtbV9kaWZmX2VsYXN0X2ZvcmNlX2RsYyjVKiABKAcSKAof
            Y21tX2luZHVjdGlvbl9lbGFzdF9mb3JjZV9ka3ZsdCilJCABKAcSJgodY21tX3ByZXNzdXJlX21zcl9lbGFzdF9mb3JjZV94MCiQHiABKAcSJgodY21tX3Bv
            c2l0aW9uX3Byb2plY3Rpb24xbV9maWx0ZXIYgB0gASgHIh0KGkVnbU1lYXN1cmVkRm9yY2UuRWdtU3RhdGUSAxgBIAUyJwoPZWdtX21lYXN1cmVkX2ZvcmNl
            EhQuYWJiLmVnbS5FZ21Nb3RvckN1cnJlbnQyKAoQZWdtX21lYXN1cmVkX3RxdWUSFC5hYmIuZWdtLkVnbU1vdG9yQ3VycmVudCKNAQoMRWdtQWlyTWF4AigB
            MgksCgdvdmVycmlkZRIXAAAAoEAdAACgQDIPLAoLc3BlZWRfb3ZlcnJpZGUSF///K0IdAACgQDISLwoOamVyayBfb3ZlcnJpZGUSFwAAyEIdAABgQDIRLAoMYWND
            UFJhZGl1c01pbhIOAAAAAB0AAMhCMg8sCgxmb3JjZUFjY0xpbWl0EgEAHQAAIEEyDywKDGZvcmNlQWNjUmF0aW8SAQAyFiwKEUVnbU1lYXN1cmVkRm9yY2Uu
            TVY04wMSNgoJY3JhXzNhX2FhYxI5EiQKB0VnbVN0YXRlGJAJIAEoCzISLmFiYi5lZ20uRWdtUm9ib3QSIgoKRWdtQWlyTWF4GJsJIAEoCzIRLmFiYi5lZ20uRWdt
            QWlyTWF4MkwKBnRvbF9kcxI3DQAAgEAdAACAPxUAAAAAHfr///94HQD6//+IHR0AAAA9HbQAAAA9HQAAAAB2LQEAAE0K8AEKBUVnbVFpECY4IDoSKWFiYi5lZ20u
            RWdtU2Vuc29yLkVnbVNlbnNvci5FZ21QYWxldEJCCiFFZ21TZW5zb3IuRWdtUGFsZXQuRWdtU2Vuc29yX0Vnb1BSEg4KBEVnbVACKAAyA35dO0JECglFZ21T
            ZW5zb3ISJwoDc2NfGCcgASgLMhouYWJiLmVnbS5FZ21Qcm9ncmFtMnAuRWdtUHJvGkQKDkVnbVF1YXRlcm5pb24xMhIOCgZxdWF0MTEYBSACKAISDgoGcXVh
            dDEyGAYgAigCEg4KBnF1YXQxMxgHIAIoAl2vAQoKRWdtU2Vuc29yEgwKAzI2MhheIAIoAhIvCgtxdWF0MTFxX2luEAYgASgLMhouYWJiLmVnbS5FZ21Qcm9n
            cmFtMnAuRWdtVVESMQoNcG9zZV9xdWF0MTFxEAcgASgLMhouYWJiLmVnbS5FZ21Qcm9ncmFtMnAuRWdtUHJvGlkKHUVnbVNlbnNpbmdQcm9ncmFtQ2FydEZp
            bHdlbhIOCgZheGlzX0oYASACKAISDgoGYXhpc19LGAIgAigCEg4KBmF4aXNfTBgDIAIoAhIMCgFMGAQgASgCOgEwIqoCChZFZ21TZW5zb3IuRWdtUGFsZXQu
            RU9UEkEKD2VnbU9UQmVybmloYXJkU3RlcBgBIAEoDjIoLmFiYi5lZ20uRWdtU2Vuc29yLkVnbVBhbGV0LkVnbU9UQmVybmloYXJkEhgKEGRhbXBpbmdfdmFs
            dWVfcHMYAiABKAISGwoTZGFtcGluZ19hdmVyYWdlX3BzYRgDIAEoAhInChpkYW1waW5nX3N0b3JhZ2VfaW50ZXJ2YWxfcHMYBCABKAU6Ay0xORIZCg9zdXJm
            YWNlX3NlbnNpdGl2ZRgGIAEoAiJQCg5FZ21PVEJlcm5paGFyZBIMCghPVEJfRVJST1IQABINCglHRVRfUkFURRABEg0KCUdFVF9BVkVSEAISFAoQRU5fQ0hBTktf
            U1RPUkFHRRADGlMKGFRodWVyc2UubWlscy9wcmV2aW91c192ZWMYK6f/ASACKAIyLV0KCUVnbVNlbnNvchKDqQIgAigLMicuYWJiLmVnbS5UaHVlcnNlLm1pbHMu
            cHJldmlvdXNfdmVjTyJigwEKB0VnbVBvc2USDwoHb3JpZW50WDAYASABKAISDwoHb3JpZW50WTAYAiABKAISDwoHb3JpZW50WzAYAyABKAISDwoHb3JpZW50WDEY
            BCABKAISDwoHb3JpZW50WTEYBSABKAISDwoHb3JpZW50WjEYBiABKAISCAoAGNwEICiAASIoCgtFZ21Db25maWcyceAMIAEoBSogCgtFZ21MaW5lYTJoKAEaDwoG
            UG9zaXRp8AwgASgHEikKIFRodWVyc2UubWlscy9wcmV2aW91c19yb2JvdF9pbhoFCgNWZWMyKV0KCUVnbVJvYm90EhMKC0VnbU9wdGltYWwSIQoHZWdtLWxp
            ZRiqiAEgAigLMhAuYWJiLmVnbS5FZ21SMkxKCgxFZ21FeHRlcm5hbElPESMKBFN0YXR1oK4BIAEoCzISLmFiYi5lZ20uRWdtUm9ib3Q6ZAoKVHJhY2tJT0lu
            dBInCghuYXRpdmVfcPTdAyACKAsyEC5hYmIuZWdtLkVnbUZlZWRCYWNrMhoKCEVnbVRyYWNrGudJIAIoCzIPLmFiYi5lZ20uRWdtUGxhbm5lZDpgCgpSb2JvdElP
            SW50EicKCG5hdGl2ZV9w9N0DIAIoCzIQLmFiYi5lZ20uRWdtRmVlZEJhY2syGgoIRWdtTW90b3IayZ4DIAIoCzIPLmFiYi5lZ20uRWdtUGxhbm5lZDo9CghU
            cmFja0lPEiQKBkVnbVJDUPesQyABKAsyDy5hYmIuZWdtLkVnbVBsYW5uZWQ6QwoHUm9ib3RJTxIkCgZFZ21SQ1Ds8QMgASgLMg8uYWJiLmVnbS5FZ21QbGFu
            bmVkOitKzAEKDUVnbU1vdG9yU3RhdGUSMAoEcmF3zIYBIAIoCzIfLmFiYi5lZ20uRWdtTW90b3JDdXJyZW50LkVnbVN0YXRlEg8KBndhdGNo3qwBIAEoBzoEMHgx
            MiwKC0VnbU1vdG9yU3BlZxIXAAAAAB0AAGhDHQAAsEIdAABwQkoGCgRJCwoDD0AmAgEyCwoDLasBEgQIAhAE+gEGCgSXmQLzARoDCgFnEoUBGkUIARDSARICCACj
            5Dgguag+KgYQ8QE4iEhApQIAF0MwkuoDOIwTQgoJ/P///////wFQ+wJYgCBgASABEgJA7ioQ8gEyJwoBPxABGgQAAEg/IgX/bB091QMAMh4SAiABEgMKQGigNxgG
            IAEgAUABSAFQAVgBYAFoAXABynIiAj4z8gECAQmaAgUSAzQw/As3Ac73BDfz+u8/QgIaAEoCMyJGChvGWw0KFwKu5woWCAMMCSYpLD72CQ8A/wmHAe3rsXhUQgK1
            AQr/AQpKABgBYAFoCQ8KyboBLm3uHhIvAuoKJAoQCDeVHyKjxIvUSZgFlO90TDMYAyADkBIHEpYDogEEEqUBqgECEAC7Ai3MAwE5TAEjmqUAIAEoAbId4Qc=" };
    /// <summary>
    /// Runs once, before the first use of any static member of this class. It decodes the
    /// descriptor text, then lets the protobuf runtime build the FileDescriptor and call the
    /// assigner below to fill in the static fields.
    /// </summary>
    static Egm() {
      byte[] descriptorBytes = global::System.Convert.FromBase64String(
          string.Concat(descriptorData));
      // The runtime invokes this callback with the finished root descriptor; every static
      // descriptor and accessor field is assigned only inside it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Message types are bound by index, so this code assumes the decoded descriptor lists its
        // messages in exactly this order, from 0 to 20; a shift would pair an accessor table with
        // the wrong message type.
        HeaderDescriptor = Descriptor.MessageTypes[0];
        // Unlike the other tables, the header's property names are listed literally, in
        // field-number order (Seqno, Tm, Mtype), rather than derived through PropertyNames.
        HeaderFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmHeader, global::abb.egm.EgmHeader.Builder>(HeaderDescriptor,
                new string[] { "Seqno", "Tm", "Mtype", });
        CartesianDescriptor = Descriptor.MessageTypes[1];
        // From here on, property names come from PropertyNames, so each C# property must match the
        // PascalCase form of its descriptor field name or the accessor table cannot bind it.
        CartesianFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmCartesian, global::abb.egm.EgmCartesian.Builder>(CartesianDescriptor,
                PropertyNames(CartesianDescriptor));
        QuaternionDescriptor = Descriptor.MessageTypes[2];
        QuaternionFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmQuaternion, global::abb.egm.EgmQuaternion.Builder>(QuaternionDescriptor,
                PropertyNames(QuaternionDescriptor));
        EulerDescriptor = Descriptor.MessageTypes[3];
        EulerFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmEuler, global::abb.egm.EgmEuler.Builder>(EulerDescriptor,
                PropertyNames(EulerDescriptor));
        ClockDescriptor = Descriptor.MessageTypes[4];
        ClockFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmClock, global::abb.egm.EgmClock.Builder>(ClockDescriptor,
                PropertyNames(ClockDescriptor));
        PoseDescriptor = Descriptor.MessageTypes[5];
        PoseFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPose, global::abb.egm.EgmPose.Builder>(PoseDescriptor,
                PropertyNames(PoseDescriptor));
        CartesianSpeedDescriptor = Descriptor.MessageTypes[6];
        CartesianSpeedFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmCartesianSpeed, global::abb.egm.EgmCartesianSpeed.Builder>(CartesianSpeedDescriptor,
                PropertyNames(CartesianSpeedDescriptor));
        JointsDescriptor = Descriptor.MessageTypes[7];
        JointsFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmJoints, global::abb.egm.EgmJoints.Builder>(JointsDescriptor,
                PropertyNames(JointsDescriptor));
        ExternalJointsDescriptor = Descriptor.MessageTypes[8];
        ExternalJointsFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmExternalJoints, global::abb.egm.EgmExternalJoints.Builder>(ExternalJointsDescriptor,
                PropertyNames(ExternalJointsDescriptor));
        PlannedDescriptor = Descriptor.MessageTypes[9];
        PlannedFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPlanned, global::abb.egm.EgmPlanned.Builder>(PlannedDescriptor,
                PropertyNames(PlannedDescriptor));
        SpeedRefDescriptor = Descriptor.MessageTypes[10];
        SpeedRefFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSpeedRef, global::abb.egm.EgmSpeedRef.Builder>(SpeedRefDescriptor,
                PropertyNames(SpeedRefDescriptor));
        PathCorrDescriptor = Descriptor.MessageTypes[11];
        PathCorrFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmPathCorr, global::abb.egm.EgmPathCorr.Builder>(PathCorrDescriptor,
                PropertyNames(PathCorrDescriptor));
        FeedBackDescriptor = Descriptor.MessageTypes[12];
        FeedBackFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmFeedBack, global::abb.egm.EgmFeedBack.Builder>(FeedBackDescriptor,
                PropertyNames(FeedBackDescriptor));
        MotorStateDescriptor = Descriptor.MessageTypes[13];
        MotorStateFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMotorState, global::abb.egm.EgmMotorState.Builder>(MotorStateDescriptor,
                PropertyNames(MotorStateDescriptor));
        MCIStateDescriptor = Descriptor.MessageTypes[14];
        MCIStateFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMCIState, global::abb.egm.EgmMCIState.Builder>(MCIStateDescriptor,
                PropertyNames(MCIStateDescriptor));
        RapidCtrlExecStateDescriptor = Descriptor.MessageTypes[15];
        RapidCtrlExecStateFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmRapidCtrlExecState, global::abb.egm.EgmRapidCtrlExecState.Builder>(RapidCtrlExecStateDescriptor,
                PropertyNames(RapidCtrlExecStateDescriptor));
        TestSignalsDescriptor = Descriptor.MessageTypes[16];
        TestSignalsFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmTestSignals, global::abb.egm.EgmTestSignals.Builder>(TestSignalsDescriptor,
                PropertyNames(TestSignalsDescriptor));
        MeasuredForceDescriptor = Descriptor.MessageTypes[17];
        MeasuredForceFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmMeasuredForce, global::abb.egm.EgmMeasuredForce.Builder>(MeasuredForceDescriptor,
                PropertyNames(MeasuredForceDescriptor));
        RobotDescriptor = Descriptor.MessageTypes[18];
        RobotFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmRobot, global::abb.egm.EgmRobot.Builder>(RobotDescriptor,
                PropertyNames(RobotDescriptor));
        SensorDescriptor = Descriptor.MessageTypes[19];
        SensorFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSensor, global::abb.egm.EgmSensor.Builder>(SensorDescriptor,
                PropertyNames(SensorDescriptor));
        // Index 20 is the last message bound, so the descriptor must hold at least 21 message
        // types or this indexer throws.
        SensorPathCorrDescriptor = Descriptor.MessageTypes[20];
        SensorPathCorrFieldAccessors = 
            new pb::FieldAccess.FieldAccessorTable<global::abb.egm.EgmSensorPathCorr, global::abb.egm.EgmSensorPathCorr.Builder>(SensorPathCorrDescriptor,
                PropertyNames(SensorPathCorrDescriptor));
        // Returning null supplies no extension registry, so the runtime has no extensions to apply
        // to the descriptor it has just built.
        return null;
      };
      // The empty array means the descriptor is built with no dependency descriptors; it must
      // resolve all of its type references internally.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorBytes,
          new pbd::FileDescriptor[] { }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
