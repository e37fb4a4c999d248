// The start: builds the scene named on the command line and feeds it the user's input.
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
