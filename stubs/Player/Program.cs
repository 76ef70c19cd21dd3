// Stand-in for the Unity player: starts the program and runs its frames.
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
