/*
 * Solves a list of arm commands into a timed task. The constructor computes each command in order,
 * passing in the previous result, collects their TimerJVG samples, and then builds an offline
 * generator through the supplied delegate. Problems are recorded in ErrorInfo rather than thrown.
 * GetState turns a 0–1 slider into task time and asks the matching computed command for the arm
 * state, and GenerateOfflineProgram exports the commands through the generator.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using System.Numerics;
using System.Windows.Forms;
using MyMath;
using MyCore;
namespace EltaFen

{
    public class ArmTaskFormat
    {
        readonly ArmXD m_Arm;
        public string ErrorInfo { get; private set; }
        public ArmXD Arm
        {
            get
            {
                return this.m_Arm;
            }
        }

        public List<X_CMD_Computed> ComputedCMDs { get; private set; }

        public List<TimerJVG> TotalTimerJVGs;

        /// <summary>
        /// Stays null if the delegate throws, or if the constructor returned early on an unsolvable
        /// command.
        /// </summary>
        OffLineGenerator offLineGenerator { get; set; }

        public double TotalTime
        {
            get
            {
                // End times are cumulative, so the last command's value is the whole task
                // duration; an empty ComputedCMDs makes the index -1 and throws.
                return this.ComputedCMDs[this.ComputedCMDs.Count - 1].EndTotalTime;
            }
        }

        public ArmTaskFormat(ArmXD arm, List<X_CMD> xCMDs, Dictionary<string, int> jnt_name_id, GetOffLineGenerator getog)
        {
            this.m_Arm = arm;

            this.ComputedCMDs = new List<X_CMD_Computed>();

            X_CMD_Computed pre = null;
            this.TotalTimerJVGs = new List<TimerJVG>();
            List<TimerJVG> eachtimerjvgs=null;
            foreach (X_CMD cmd in xCMDs)
            {
                eachtimerjvgs = new List<TimerJVG>();
                // pre is null for the first command and is the previous computed result after
                // that.
                X_CMD_Computed c = cmd.GetComputedCMD(arm, pre, ref eachtimerjvgs);//CPT
                if (c == null)
                {
                    // The sequence number is the zero-based index of the failing command, so the
                    // third command reports 2. Returning here also skips creating the offline
                    // generator.
                    this.ErrorInfo = "This Command cannot be solved with this Arm" + "\n" + cmd.ToString()+"\n"+"Seqence:  "+ this.ComputedCMDs.Count.ToString();
                    return;
                }
                pre = c;
                this.ComputedCMDs.Add(c);
                foreach(TimerJVG t in eachtimerjvgs)
                {
                    // This flags a sample whose first Position item has an X, Y or Z above 0.001
                    // in magnitude. The loop still continues, and a later error can overwrite this
                    // message.
                    if (Math.Abs(t.Position(arm).Item1.X) > 0.001
                        || Math.Abs(t.Position(arm).Item1.Y)>0.001
                        ||Math.Abs(t.Position(arm).Item1.Z)>0.001)
                    {
                        this.ErrorInfo = "The Joint Values Command Cannot Achive tcp Cmd";
                    }
                }
                this.TotalTimerJVGs.AddRange(eachtimerjvgs);
            }

            try
            {
                // The delegate gets this object with ComputedCMDs already filled, and any
                // exception it throws becomes an ErrorInfo message.
                this.offLineGenerator = getog(this, jnt_name_id);
            }

            catch 
            {
                this.ErrorInfo = "OffLineGenerator: Creation Failed.";
            }

        }


        public List<Line> GetTCPTrajectory()
        {
            int steps = 30;
            List<Line> l = new List<Line>();
            for (int i = 0; i < ComputedCMDs.Count; i++)
            {
                for (int j = 0; j < steps; j++)
                {

                    // Samples are spaced evenly over total task time, not per command. With 2
                    // commands there are 60 fractions, (i*30+j)/60, which give 59 segments; the
                    // break drops the segment that would end at exactly 1.0.
                    if (i == ComputedCMDs.Count - 1 && j == steps - 1) break;
                    X_Arm_State state_pre = GetState((double)(i * steps + j) / (ComputedCMDs.Count * steps));
                    X_Arm_State state_next = GetState((double)(i * steps + j + 1) / (ComputedCMDs.Count * steps));
                    Point3d p_pre = state_pre.RealTCP_mm.Origin;
                    Point3d p_next = state_next.RealTCP_mm.Origin;
                    l.Add(new Line(p_pre, p_next));
                }
            }
 
            return l;

        }





        /// <summary>
        /// Gets the arm state at the given position of the simulation slider.
        /// </summary>
        /// <param name="simulationSliderZeroToOne"></param>
        /// <returns></returns>
        public virtual X_Arm_State GetState(double simulationSliderZeroToOne)
        {
            X_CMD_Computed cpt = null;
            double totalTime=TotalTime;

            double currentTimeofTask = totalTime * simulationSliderZeroToOne;



            foreach (X_CMD_Computed c in this.ComputedCMDs)
            {
                
                // Using >= puts a time that falls on a boundary into the earlier command: with end
                // times 2 and 5, a time of 2 picks the first.
                if (c.EndTotalTime >= currentTimeofTask)
                {
                    cpt = c;break;
                }
            }

            // This is reached only when the time passes every end time, for example when the
            // slider is above 1. The absolute task time is then passed on, not a local time.
            if (cpt == null)
                cpt = this.ComputedCMDs[this.ComputedCMDs.Count - 1];

            return  cpt.GetState(currentTimeofTask);

        }

        /// <summary>
        /// Gets the arm state at the given position of the simulation slider, with the accumulated joint transforms.
        /// </summary>
        /// <param name="simulationSliderZeroToOne"></param>
        /// <returns></returns>
        public virtual X_Arm_State GetState(double simulationSliderZeroToOne,out List<Transform> Accumulate_ZeroToRootToJoint_m_List)
        {
           
            X_CMD_Computed cpt = null; double totalTime = TotalTime;

            double currentTimeofTask = totalTime * simulationSliderZeroToOne;


           foreach (X_CMD_Computed c in this.ComputedCMDs)
            {

                if (c.EndTotalTime >= currentTimeofTask)
                {
                    cpt = c;
                    break;
                }
            }



            if (cpt == null)
                cpt = this.ComputedCMDs[this.ComputedCMDs.Count - 1];

            return cpt.GetState(currentTimeofTask,out Accumulate_ZeroToRootToJoint_m_List);

        }

        public virtual bool GenerateOfflineProgram(string mainfilename, string filedir)
        {

            foreach (X_CMD_Computed c in this.ComputedCMDs)
            {
                // The first command the generator rejects stops the whole export with a message
                // box and a return of false.
                if (!offLineGenerator.IfCmdIsConvertAble(c))
                {
                    MessageBox.Show("The Command Cannot Be Converted." +"\n"+c.ToString(), "Convert Failed");
                    return false;
                }


                // Each time the generator's lst reaches 100 entries it is saved as part of a
                // multi-file program and then cleared. A failed save ends the export.
                if (offLineGenerator.lst.Count >= 100)
                {
                    
                    bool ifsaved = offLineGenerator.Save2MultiFileProgram(mainfilename, filedir, offLineGenerator.ifprogramtype);

                    if (!ifsaved)
                        return false;
                    offLineGenerator.lst.Clear();
                    

                }

            }

            // Saves whatever is left after the loop. If nothing is left, the export counts as
            // successful.
            if (offLineGenerator.lst.Count != 0)
            {
               

                bool ifsaved2 = offLineGenerator.Save2MultiFileProgram(mainfilename, filedir, offLineGenerator.ifprogramtype);
                offLineGenerator.lst.Clear();





                return ifsaved2;
            }

            

            return true;


        }
    }
}
