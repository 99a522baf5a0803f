/// <summary>A sprite with three extra decoration names (ball path, figure, corner) kept for scripts.</summary>
public class SimpleSprite : UISprite
{
    public string sballPath = string.Empty;
    public string girl = string.Empty;
    public string corner = string.Empty;
}
