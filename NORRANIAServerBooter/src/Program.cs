/*
 * Launches the game executable with the -server argument if it exists, resolving the relative path
 * against the current working directory.
 */
using System;
using System.Diagnostics;

namespace NORRANIAServerBooter
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                if (System.IO.File.Exists("Superfighters Deluxe.exe"))
                {
                    System.Diagnostics.Process.Start("Superfighters Deluxe.exe", "-server");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
