using System;

class Program
{
    // Prints the square and the cube of each whole number on the command line.
    static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            int a = int.Parse(arg);
            Console.WriteLine("{0}: square {1}, cube {2}", a, MathFunctions.Lib_sqr(a), MathFunctions.Lib_qube(a));
        }
    }
}
