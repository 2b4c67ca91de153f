/*
 * A get and set pair for a rank stored as a byte, so its values run from 0 to 255.
 */
namespace GameDevelopment.Unit.Attributes
{
    public interface IUnitRankController
    {
        byte getRank();

        void setRank(byte rank);
    }
}
