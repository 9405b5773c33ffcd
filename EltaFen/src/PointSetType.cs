/*
 * Wraps a point set for the Grasshopper canvas. The copy constructor rebuilds the set with its own
 * list. Write and Read store the radius, a point count and one entry per point under the keys Pt_0
 * to Pt_{n-1}, so the two must use the same key names. Casting turns the set into numbered action
 * points, and casting back rebuilds the set from those points or from single points.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EltaFen
{
    public class PointSetType : GH_Goo<PointSet>
    {
        public PointSetType()
        {
            this.m_value = null;
        }


        public PointSetType(PointSet pset)
        {
            this.m_value = pset;
        }

        public PointSetType(PointSetType psetType)
        {
            // A source with no value leaves this wrapper's value null.
            if (psetType.Value == null) return;
            this.m_value = new PointSet(psetType.Value.Radius);
            // Point3d is a struct, so copying each element gives a list that is independent of the
            // source.
            psetType.Value.Points.ForEach(x => this.Value.Points.Add(x));
        }

        public override PointSet Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeName
        {
            get { return "PointSet"; }
        }

        public override string TypeDescription
        {
            get { return "PointSet definition: " + this.Value.ToString(); }
        }


        public override IGH_Goo Duplicate()
        {
            return new PointSetType(this);
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetDouble(nameof(Value.Radius), Value.Radius);
            writer.SetInt32("PointCount", Value.Points.Count);

            for (int i = 0; i < Value.Points.Count; i++)
            {
                writer.SetPoint3D($"Pt_{i}", new GH_IO.Types.GH_Point3D(Value.Points[i].X, Value.Points[i].Y, Value.Points[i].Z));
            }
            // The base write is called after the set's own entries and decides the returned
            // result.
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            double radius = reader.GetDouble(nameof(Value.Radius));
            m_value = new PointSet(radius);

            int count = 0;
            // If the count key is missing, count stays 0 and no points are read; only the radius
            // is restored.
            reader.TryGetInt32("PointCount", ref count);
            for (int i = 0; i < count; i++)
            {
                GH_IO.Types.GH_Point3D p = reader.GetPoint3D($"Pt_{i}");
                m_value.Points.Add(new Point3d(p.x, p.y, p.z));
            }
            return base.Read(reader);
        }


        /// <summary>
        /// 如果作为输出参数，应该返回的类型
        /// </summary>
        /// <returns></returns>
        public override object ScriptVariable()
        {
            return Value.Points;
        }

        //整体输入转换为当前Type
        public override bool CastTo<Q>(ref Q target)
        {
            if (typeof(Q).IsAssignableFrom(typeof(List<ActionPoint>)))
            {
                 List<ActionPoint> expoints = new List<ActionPoint>();
                for(int i = 0; i < this.Value.Points.Count; i++)
                {
                    // Points become action points named REN0, REN1 and so on. Each is indexed by
                    // its position and carries the set's radius.
                    ActionPoint ap = new ActionPoint("REN" + i, RoboDK.API.Item.ITEM_TYPE_TARGET,i,this.Value.Points[i], this.Value.Radius);
                    expoints.Add(ap);
                }

                target = (Q)(object)expoints;
                return true;
            }
            return false;
        }


        public override bool CastFrom(object source)
        {
            PointSetType pt = new PointSetType();
            if (source is GH_Goo<List<ActionPoint>>)
            {
                
                // The first action point's name holds the radius and size as '#'-separated
                // key:value fields. For "Radius:5#Size:3", the radius is 5 and the first three
                // points are read. The size must not exceed the list length, and the radius is
                // parsed with the current culture.
                string info = (source as GH_Goo<List<ActionPoint>>).Value[0].Name;
                string[] fields = info.Split('#');
                double radius = Convert.ToDouble(fields[0].Split(':')[1]);
                int size = int.Parse(fields[1].Split(':')[1]);
                pt.Value = new PointSet(radius);
                for(int i = 0; i < size; i++)
                {
                    pt.Value.Points.Add((source as GH_Goo<List<ActionPoint>>).Value[i].point);
                }
                m_value = pt.Value;
                return true;
            }
            // A single point either starts a new set with a radius of 5 or is appended to the
            // existing set. When appended, it is indexed by the current count and gets the set's
            // radius.
            if(GH_Convert.ToPoint(source,out Point3d p, GH_Conversion.Both))
            {
                if(this.Value == null)
                {
                    this.Value = new PointSet(p, 5);
                    return true;
                }
                else
                {
                    // The action point is built only for its point, which is the one stored.
                    ActionPoint ap = new ActionPoint("new point", RoboDK.API.Item.ITEM_TYPE_TARGET, Value.Points.Count,p,this.Value.Radius);
                    this.Value.Points.Add(ap.point);
                    return true;
                }
            }

            return false;
        }
    }

   
}
