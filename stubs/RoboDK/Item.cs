// Stand-in for the RoboDK API for .NET (namespace RoboDK.API): the item type codes of RoboDK's Item class.
namespace RoboDK.API
{
    public class Item
    {
        /// <summary>RoboDK's item type code of a target</summary>
        public const int ITEM_TYPE_TARGET = 6;
    }
}
