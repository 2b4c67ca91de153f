/*
 * A get and set pair for an int index. The contract puts no limit on its range.
 */
namespace GameDevelopment.Unit.Attributes
{
    public interface IIndexController
    {
        int getIndex();

        void setIndex(int index);
    }
}
