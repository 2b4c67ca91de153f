/// <summary>
/// Holds one lazily created shared instance whose Initialize builds the team position sync
/// provider; Reset clears that provider and TeamDataProvider.
/// </summary>
public class DataProviderManager
{
    private static DataProviderManager mInstance;
    public TeamPosSyncProvider teamPosSync;

    public static DataProviderManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                    mInstance = new DataProviderManager();
                    mInstance.Initialize();
            }
            return mInstance;
        }
    }

    public void Initialize()
    {
        teamPosSync = new TeamPosSyncProvider();
    }

    public void Reset()
    {
        // Needs Initialize to have run first; otherwise teamPosSync is null here.
        teamPosSync.Clear();

        TeamDataProvider.Clear();
    }

    public DataProviderManager()
    { }
}
