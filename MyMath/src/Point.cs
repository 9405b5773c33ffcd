namespace MyMath
{
  /// <summary>
  /// 点
  /// </summary>
  public class Point
  {
    /// <summary>
    /// Mutable fields that start at 0 on a new instance.
    /// </summary>
    public float X, Y, Z;
  }
}
