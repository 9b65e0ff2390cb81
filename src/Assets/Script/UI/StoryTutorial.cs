public class StoryTutorial
{
    public static bool isShowTutorial;
}
