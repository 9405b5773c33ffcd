// Stand-in for RhinoCommon's Rhino.Geometry.Collections.MeshVertexList and MeshFaceList: a mesh's vertices and faces.
using System;
using System.Collections.Generic;

namespace Rhino.Geometry.Collections
{
    [Serializable]
    public class MeshVertexList
    {
        /// <summary>
        /// Vertices keep double precision here; RhinoCommon meshes store single-precision vertices
        /// by default, so added points there are rounded to float.
        /// </summary>
        readonly List<Point3d> m_points = new List<Point3d>();

        internal MeshVertexList() { }

        public int Count => m_points.Count;

        public int Add(Point3d vertex)
        {
            m_points.Add(vertex);
            return m_points.Count - 1;
        }

        public bool SetVertex(int index, Point3d vertex)
        {
            m_points[index] = vertex;
            return true;
        }

        public Point3d Point3dAt(int index) => m_points[index];
    }

    [Serializable]
    public class MeshFaceList
    {
        readonly List<MeshFace> m_faces = new List<MeshFace>();

        internal MeshFaceList() { }

        public int Count => m_faces.Count;
        public MeshFace this[int index]
        {
            get { return m_faces[index]; }
            set { m_faces[index] = value; }
        }

        public int AddFace(MeshFace face)
        {
            m_faces.Add(face);
            return m_faces.Count - 1;
        }
    }
}
