/*
 * Holds three Point vertices and a normal exactly as passed to the constructor; the normal is not
 * derived from the vertices. The property setters are empty, so assigning a property inside the
 * class has no effect, and only the constructor sets the fields.
 */
using MathNet.Numerics;

namespace MyMath
{
  public class Triangle
  {
    private Point _vertex2;
    private Point _vertex3;
    private Point _vertex1;
    private Vec3f _normal;

    public Point Vertex1
    {
      get { return _vertex1; }
      private set { }
    }

    public Point Vertex2
    {
      get { return _vertex2; }
      private set { }
    }

    public Point Vertex3
    {
      get { return _vertex3; }
      private set { }
    }

    public Vec3f Normal
    {
      get { return _normal; }
      private set { }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Triangle(Point v1, Point v2, Point v3, Vec3f n)
    {
      _vertex1 = v1;
      _vertex2 = v2;
      _vertex3 = v3;
      _normal = n;
    }

    /// <summary>
    /// 文字列化
    /// </summary>
    public override string ToString()
    {
      return string.Format("{{P1=({0},{1},{2}), P2=({3},{4},{5}),P3=({6},{7},{8}), Normal=({9},{10},{11})}}",
        Vertex1.X, Vertex1.Y, Vertex1.Z,
        Vertex2.X, Vertex2.Y, Vertex2.Z,
        Vertex3.X, Vertex3.Y, Vertex3.Z,
        Normal.X, Normal.Y, Normal.Z);
    }
  }
}
