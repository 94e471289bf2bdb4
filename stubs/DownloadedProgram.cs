// Stand-in for the program that the updater downloads and starts, which this project doesn't hold.
class DownloadedProgram
{
    static void Main()
    {
        System.Console.WriteLine("The downloaded program started.");
    }
}
