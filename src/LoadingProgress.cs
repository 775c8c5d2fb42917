/// <summary>
/// Carries one loading update: progress out of a total, with a text description that defaults to
/// empty.
/// </summary>
public class LoadingProgress
{
    public float totalProgress;
    public float currentProgress;
    public string desc;

    public LoadingProgress(float totalProgress, float currentProgress,string _desc = "")
    {
        this.totalProgress = totalProgress;
        this.currentProgress = currentProgress;
        this.desc = _desc;
    }

}
