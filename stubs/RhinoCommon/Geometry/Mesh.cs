// Stand-in for RhinoCommon's Rhino.Geometry.Mesh and MeshFace: a polygon mesh (vertices and triangle/quad faces).
using System;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
    [Serializable]
    public class Mesh
    {
        public Mesh()
        {
            Vertices = new MeshVertexList();
            Faces = new MeshFaceList();
        }

        public MeshVertexList Vertices { get; }
        public MeshFaceList Faces { get; }

        public Mesh DuplicateMesh()
        {
            var m = new Mesh();
            m.Append(this);
            return m;
        }

        /// <summary>Adds the other mesh's vertices and faces (face indices shifted).</summary>
        public void Append(Mesh other)
        {
            // Only vertices and faces are copied; RhinoCommon's Append also carries normals,
            // vertex colours and texture coordinates.
            int offset = Vertices.Count;
            for (int i = 0; i < other.Vertices.Count; i++) Vertices.Add(other.Vertices.Point3dAt(i));
            for (int i = 0; i < other.Faces.Count; i++)
            {
                MeshFace f = other.Faces[i];
                Faces.AddFace(new MeshFace(f.A + offset, f.B + offset, f.C + offset, f.D + offset));
            }
        }

        /// <summary>
        /// Normals are left as they are here, unlike RhinoCommon, which transforms them too.
        /// </summary>
        public bool Transform(Transform xform)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Point3d p = Vertices.Point3dAt(i);
                p.Transform(xform);
                Vertices.SetVertex(i, p);
            }
            return true;
        }
    }

    [Serializable]
    public struct MeshFace
    {
        public MeshFace(int a, int b, int c, int d) { A = a; B = b; C = c; D = d; }

        public int A { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public int D { get; set; }
    }
}
