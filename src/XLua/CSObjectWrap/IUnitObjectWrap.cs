/*
 * Gives this partial class a public parameterless constructor with no work of its own.
 */
namespace XLua.CSObjectWrap
{
    public partial class IUnitObjectWrap
    {
        /// <summary>
        /// Construction runs no code here, so no fields are set.
        /// </summary>
        public IUnitObjectWrap()
        {

        }
    }
}
