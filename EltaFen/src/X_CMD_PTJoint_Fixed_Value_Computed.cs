/*
 * A joint-type computed command whose joint group is the one the base builds, adjusted by a list
 * of fixed values in mm or degrees. The constructor stores the list, replaces JVG, and then sets
 * the task time.
 */
using System.Collections.Generic;
using Rhino.Geometry;
using MyCore;
namespace EltaFen
{
    public class X_CMD_PTJoint_Fixed_Value_Computed : X_CMD_JointType_Computed
    {

        public List<double> SetFixedValues_mm_deg = new List<double>();
        public JointValueGroup GetNewPrevJointGroup( JointValueGroup prevCmd_jointgroup,   JointValueGroup prevPJV_jointgroup,  double localpercent, List<double> fixed_values_mm_deg)
        {
            return null;
        }
        public JointValueGroup GetNewPrevJointGroup(JointValueGroup prev_joints, List<double> fixed_values_mm_deg)
        {
            // The result is the previous group combined, through JointValueGroup's + operator,
            // with what WithFixedValues returns for the same group.
            return prev_joints + prev_joints.WithFixedValues(fixed_values_mm_deg);
        }
       
        private List<double> GetJointValues_Fixed_mm_deg2(List<double> prev_joints_values_mm_deg)
        {
            return new List<double>();
        }



        

        public X_CMD_PTJoint_Fixed_Value_Computed(ArmXD arm, Plane realtcp_mm, double rotvel_deg_s, double linevel_mm_s, X_CMD_Computed preCMD_CPT, List<double> fixed_values_mm_deg) : base(arm, realtcp_mm, rotvel_deg_s, linevel_mm_s, preCMD_CPT)
        {
            this.SetFixedValues_mm_deg = fixed_values_mm_deg;
            this.JVG = GetNewPrevJointGroup(this.JVG, fixed_values_mm_deg);
            // Called only after JVG has been replaced by the adjusted group.
            SetTaskTime(arm);
         
     
        }
      
    }
}
