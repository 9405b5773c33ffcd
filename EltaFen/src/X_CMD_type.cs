using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using Rhino.Render;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;

namespace EltaFen
{
    /// <summary>
    /// Grasshopper goo wrapper that lets an X_CMD travel between components as a parameter value.
    /// </summary>
    public class X_CMD_type : GH_Goo<X_CMD>
    {
      


        public X_CMD_type() { }
        public X_CMD_type(X_CMD c)
        {
            Value = c;
        }

        /// <summary>
        /// Only the reference is copied, so Duplicate gives a new wrapper around the same X_CMD
        /// object, not a deep copy.
        /// </summary>
        public X_CMD_type(X_CMD_type ct)
        {
            this.Value = ct.Value;
        }

        /// <summary>
        /// Gets or sets the value of the property held by this instance.
        /// </summary>
        public override X_CMD Value
        {
            get { return base.Value; }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Determines whether this instance holds valid (non-nullptr) data.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Gets type name of this instance.
        /// </summary>
        public override string TypeName
        {
            get
            {
                // Falls back to "X_CMD" when there is no value or the value's Name is null.
                return this.Value?.Name ?? "X_CMD";
            }
        }

        /// <summary>
        /// Gets type description of this instance.
        /// </summary>
        public override string TypeDescription
        {
            get
            {
                return TypeName;
            }
        }

        /// <summary>
        /// Duplicates this instance.
        /// </summary>
        /// <returns></returns>
        public override IGH_Goo Duplicate() {

           
            return new X_CMD_type(this);
        
        }

        /// <summary>
        /// Creates a textual representation of this instance.
        /// </summary>
        /// <returns>Text representing the state and value of this instance.</returns>
        public override string ToString()
        {

            // An empty wrapper prints "Null" instead of a type name.
            if (Value == null)
            {
                
                return "Null";
            }

            else
            {
                return TypeName;
            }
            
        }

        /// <summary>
        /// Encodes this instance's value in a binary writer.
        /// </summary>
        /// <param name="writer">Serialization writer.</param>
        /// <returns>True on success, false on any error.</returns>
        public override bool Write(GH_IWriter writer)
        {


            try
            {

                return true;
            }

            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Decodes this instance's value from a binary reader.
        /// </summary>
        /// <param name="reader">Serialization reader.</param>
        /// <returns>True on success, false on any error.</returns>
        public override bool Read(GH_IReader reader)
        {

            try
            {
                return true;
            }
            
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Attempts to retrieve a close representation of this instance's value
        /// as a C# ScriptVariable.
        /// </summary>
        /// <returns>Value as a C# ScriptVariable.</returns>
        public override object ScriptVariable()
        {
            // Scripts receive the wrapper itself, not the wrapped X_CMD.
            return this;
        }

        /// <summary>
        /// Attempts to cast this instance's value to a specific system of it's own kind.
        /// </summary>
        /// <typeparam name="Q">Type of value to recast to.</typeparam>
        /// <param name="target">Target to recast into.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool CastTo<Q>(ref Q target)
        {
            var type = typeof(Q);

            // Only an exact request for X_CMD matches. Asking for a subclass such as X_CMD_Wait,
            // or for any other type, returns false.
            if (type == typeof(X_CMD))
            {

                target = (Q)((object)Value);

                return true; 
            }



            return false;
        }

        /// <summary>
        /// Attempts to cast another instances value to this instance.
        /// </summary>
        /// <param name="source">Source object to cast from.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool CastFrom(object source)
        {
            // A null source is accepted and clears the value, so a null input still counts as a
            // successful cast.
            if (source == null)
            {
                Value = null;
                return true;
            }
            else if (source is X_CMD)
            {
                Value = (X_CMD)source;
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Command that holds the arm still for a given number of seconds.
    /// </summary>
    public class X_CMD_Wait: X_CMD
    {
        private double m_timeForWaiting_s;
        public double TimeForWaiting_s
        {
            get
            {
                return this.m_timeForWaiting_s;
            }
            set
            {
                this.m_timeForWaiting_s = value;
            }
        }

        public  X_CMD_Wait(double timeForWaiting)
        {
            this.TimeForWaiting_s = timeForWaiting;
        }

        public override string ToString()
        {
            return "Wait: " +   this.TimeForWaiting_s.ToString() + "s";
        }
        public override X_CMD_Computed GetComputedCMD(ArmXD robot, X_CMD_Computed pre_computedCMD, ref List<TimerJVG> timer_jvgs)
        {
            // The previous computed command is handed to the computed wait, whose base constructor
            // takes it along with the arm.
            return new X_CMD_Wait_Computed(robot, pre_computedCMD, this.m_timeForWaiting_s);
         
        }
    }


    public class X_CMD_Wait_Computed : X_CMD_Computed
    {
        private double m_timeForWaiting_s;
        public double TimeForWaiting_s
        {
            get
            {
                return this.m_timeForWaiting_s;
            }
            set
            {
                this.m_timeForWaiting_s = value;
            }
        }
        public X_CMD_Wait_Computed(ArmXD arm, X_CMD_Computed preCMD_CPT, double timeForWaiting_s) : base(arm, preCMD_CPT)
        {
            this.TimeForWaiting_s = timeForWaiting_s;
            // The wait time is assigned before SetTaskTime, so anything that reads GetTimeNeeded
            // during that call already sees it.
            SetTaskTime(arm);
        }

       

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time)
        {
            
           // Same state as the overload below, with the transform list discarded.
           return GetSimulateState(preCMD, arm, real_current_time, out List<Transform> _);
            
        }
        /// <summary>
        /// The duration is exactly the wait time; the previous command is not consulted.
        /// </summary>
        protected override double GetTimeNeeded(X_CMD_Computed pre_cmd_cpt)
        {
            return this.m_timeForWaiting_s;
        }

        public override X_Arm_State GetSimulateState(X_CMD_Computed preCMD, ArmXD arm, double real_current_time, out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
            // 기다리는 동안 팔은 이전 CMD 의 관절값과 목표에 머문다
            arm.GetArmTrfmSequence(this.JVG, out Accumulate_ZeroToRootToJoint_m_List);
            // The state does not depend on real_current_time, so every instant of the wait yields
            // the same joints and target. The velocity is zero.
            return new X_Arm_State(FxStatus.GetStatus(arm, 3, 0), this.JVG, this.Space_Target_mm, new Vector3d(0, 0, 0));
        }
    }
}
