/*
 * Plain data record of a tool's id, name, six numeric pose components and an email, without
 * geometry bytes.
 */
namespace MyCore
{
    public class ToolInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public string Email { get; set; }
    }
}
